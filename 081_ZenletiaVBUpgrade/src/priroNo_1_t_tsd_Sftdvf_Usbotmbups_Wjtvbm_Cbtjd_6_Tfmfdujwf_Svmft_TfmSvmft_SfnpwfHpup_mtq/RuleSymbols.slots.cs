// Slots the rules read from RuleSymbols that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_SfnpwfHpup_mtq
{
	partial class RuleSymbols
	{
		/// <summary>
		/// Every slot in this part is a public static field whose initializer makes one getSymbol
		/// call with a string literal and reads no other field. RuleSymbols is partial, and C# runs
		/// initializers in textual order within a part but leaves the order between parts
		/// unspecified. Keeping each initializer free of other fields makes that order irrelevant.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstArgumentSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first-argument-symbol");
		/// <summary>
		/// This key and the one for FirstArgumentSymbol are hyphenated words, not the field name.
		/// Renaming either field leaves the symbol it holds unchanged. Editing the string changes
		/// which symbol every reader of the field receives.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GotoHandlerSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("goto-handler-symbol");
		/// <summary>
		/// From here on each key repeats its field name exactly. Keep the names as they stand. A
		/// rename has to change the field and the literal together, or the field and the symbol it
		/// holds stop sharing a name.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166290 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166290");
		/// <summary>
		/// Only SymbolAtom slots are declared in this part and each is assigned where it is
		/// declared, so no slot here starts null. Each key appears once, so no two fields in this
		/// part share a lookup string.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166292 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166292");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166296 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166296");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166302 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166302");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166314 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166314");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166320 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166320");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166336 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166336");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166338 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166338");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166352 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166352");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166354 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166354");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166356 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166356");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166358 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166358");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166366 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166366");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166424 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166424");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166426 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166426");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166446 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166446");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166488 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166488");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166532 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166532");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166542 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166542");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166558 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166558");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166560 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166560");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166562 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166562");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166564 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166564");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166566 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166566");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166590 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166590");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166594 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166594");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166596 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166596");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166600 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166600");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166604 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166604");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166606 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166606");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166616 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166616");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166628 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166628");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166630 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166630");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m167034 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m167034");
		/// <summary>
		/// The z-prefixed slots follow the same pattern as the m-prefixed ones: one field per key,
		/// with the key equal to the field name, filled at type initialisation. If no part of
		/// RuleSymbols declares a static constructor, the runtime may run these initializers at any
		/// point before the first static field is read. SymbolTable must therefore already accept
		/// getSymbol calls by then.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166285 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166285");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166287 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166287");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166291 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166291");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166297 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166297");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166301 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166301");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166309 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166309");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166315 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166315");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166321 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166321");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166337 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166337");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166345 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166345");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166353 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166353");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166355 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166355");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166357 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166357");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166375 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166375");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166403 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166403");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166425 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166425");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166445 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166445");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166457 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166457");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166487 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166487");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166489 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166489");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166499 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166499");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166503 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166503");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166527 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166527");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166531 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166531");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166533 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166533");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166537 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166537");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166547 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166547");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166551 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166551");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166559 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166559");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166561 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166561");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166563 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166563");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166565 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166565");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166567 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166567");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166605 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166605");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166611 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166611");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166619 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166619");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166629 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166629");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166631 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166631");
		/// <summary>
		/// To add a slot, add one more line of the same form. These fields are not readonly, so a
		/// reader sees whatever atom the field holds at the moment it reads it, not necessarily the
		/// one assigned here.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1167035 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1167035");
	}
}
