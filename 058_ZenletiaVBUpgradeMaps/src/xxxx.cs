namespace Zenletia.VBUpgrade.Maps
{
	using System;
	
	///<summary>
	///Symbol table class file
	///</summary>
	[System.Serializable()]
	public class xxxx
	{
		/// <summary>
		/// The constructor does nothing, and the class has no instance fields, so an instance holds
		/// no state of its own and serializing one writes none. Every symbol is a static field,
		/// filled once by the type initializer through SymbolTable.getSymbol before any of them is
		/// first read, and creating an instance does not repeat those lookups. The names passed in
		/// are taken literally, leading colon included: "constructor" and ":constructor" are
		/// different strings given to getSymbol, and the field comments show both the same way.
		/// </summary>
		public xxxx()
		{
		}
		
		/// <summary>
		/// Symbol :log-was-not-upgraded-func
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16703 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func");
		
		/// <summary>
		/// Symbol :plrow2
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6672 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("plrow2");
		
		/// <summary>
		/// Symbol :plcol2
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16671 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("plcol2");
		
		/// <summary>
		/// Symbol :plrow
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6670 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("plrow");
		
		/// <summary>
		/// Symbol :plcol
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16669 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("plcol");
		
		/// <summary>
		/// Symbol :lindex
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6668 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lindex");
		
		/// <summary>
		/// Symbol :irow2
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6650 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("irow2");
		
		/// <summary>
		/// Symbol :icol2
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16649 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("icol2");
		
		/// <summary>
		/// Symbol :irow
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6648 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("irow");
		
		/// <summary>
		/// Symbol :t
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6632 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t");
		
		/// <summary>
		/// Symbol :*is-design-mode*
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16593 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode*");
		
		/// <summary>
		/// Symbol :currexp
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16587 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("currexp");
		
		/// <summary>
		/// Symbol :sourceprop
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6580 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sourceprop");
		
		/// <summary>
		/// Symbol :*generate-csharp*
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16415 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
		
		/// <summary>
		/// Symbol :csharp_case
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6414 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("csharp_case");
		
		/// <summary>
		/// Symbol :vbnet_case
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16411 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbnet_case");
		
		/// <summary>
		/// Symbol :item
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6408 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item");
		
		/// <summary>
		/// Symbol :target-type
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16405 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-type");
		
		/// <summary>
		/// Symbol :seq
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16355 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
		
		/// <summary>
		/// Symbol :if
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6354 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":if");
		
		/// <summary>
		/// Symbol :nothing
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6348 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nothing");
		
		/// <summary>
		/// Symbol :getcelltypeconst
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16343 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getcelltypeconst");
		
		/// <summary>
		/// Symbol :is-type
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6340 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":is-type");
		
		/// <summary>
		/// Symbol :string
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6090 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
		
		/// <summary>
		/// Symbol :char-constant
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16089 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":char-constant");
		
		/// <summary>
		/// Symbol :try-force-type
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15973 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("try-force-type");
		
		/// <summary>
		/// Symbol :cast
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5558 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
		
		/// <summary>
		/// Symbol :val
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5556 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val");
		
		/// <summary>
		/// Symbol :ctl
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5550 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ctl");
		
		/// <summary>
		/// Symbol :new-z
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5544 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-z");
		
		/// <summary>
		/// Symbol :*format-expression*
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15287 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*format-expression*");
		
		/// <summary>
		/// Symbol :get-expr
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5286 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr");
		
		/// <summary>
		/// Symbol :ids-property
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15285 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-property");
		
		/// <summary>
		/// Symbol :get-string-res
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5284 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-string-res");
		
		/// <summary>
		/// Symbol :logm-pme-upgraded-diffname-new-behavior
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5282 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-pme-upgraded-diffname-new-behavior");
		
		/// <summary>
		/// Symbol :log-was-not-upgraded
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15247 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded");
		
		/// <summary>
		/// Symbol :&double
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4992 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&double");
		
		/// <summary>
		/// Symbol :?
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4868 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":?");
		
		/// <summary>
		/// Symbol :ref
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14865 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref");
		
		/// <summary>
		/// Symbol :^
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4804 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
		
		/// <summary>
		/// Symbol :valinarray
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14625 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
		
		/// <summary>
		/// Symbol :cell-ref
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4624 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cell-ref");
		
		/// <summary>
		/// Symbol :new-instance
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14623 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-instance");
		
		/// <summary>
		/// Symbol :exp
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4584 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
		
		/// <summary>
		/// Symbol :rubycalleventeditmodeevent-correction
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14569 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventeditmodeevent-correction");
		
		/// <summary>
		/// Symbol :rubyeventcorrection-editmodeevent
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4566 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventcorrection-editmodeevent");
		
		/// <summary>
		/// Symbol :spreadeventtexttipfetch-correction
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4556 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventtexttipfetch-correction");
		
		/// <summary>
		/// Symbol :spreadeventrightclick-correction
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14533 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventrightclick-correction");
		
		/// <summary>
		/// Symbol :statement-opt
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14521 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statement-opt");
		
		/// <summary>
		/// Symbol :param
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14517 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");
		
		/// <summary>
		/// Symbol :b
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14513 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
		
		/// <summary>
		/// Symbol :a
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4512 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
		
		/// <summary>
		/// Symbol :rubyeventcorrection-updateeventargs
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4494 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventcorrection-updateeventargs");
		
		/// <summary>
		/// Symbol :spreadeventleaverow-correction
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14493 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventleaverow-correction");
		
		/// <summary>
		/// Symbol :sc+member-str
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4490 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+member-str");
		
		/// <summary>
		/// Symbol :make-quote
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14487 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("make-quote");
		
		/// <summary>
		/// Symbol :rubycallevent-fspread-leave-row-cell-correction
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14479 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycallevent-fspread-leave-row-cell-correction");
		
		/// <summary>
		/// Symbol :spreadeventleavecell-correction
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4476 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventleavecell-correction");
		
		/// <summary>
		/// Symbol :spreadeventdatacolconfig-correction
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4430 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventdatacolconfig-correction");
		
		/// <summary>
		/// Symbol :spreadeventcomboselchange-correction
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14411 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventcomboselchange-correction");
		
		/// <summary>
		/// Symbol :spreadeventcombocloseup-correction
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14401 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventcombocloseup-correction");
		
		/// <summary>
		/// Symbol :rubycallevent-fspread-click-correction
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4384 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycallevent-fspread-click-correction");
		
		/// <summary>
		/// Symbol :spread-neteventclick-correction
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14381 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spread-neteventclick-correction");
		
		/// <summary>
		/// Symbol :default-rubyeventmigrationfun-new
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4380 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-rubyeventmigrationfun-new");
		
		/// <summary>
		/// Symbol :spreadeventchange-callevent-correction
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4372 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventchange-callevent-correction");
		
		/// <summary>
		/// Symbol :spreadeventchange-correction
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14369 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventchange-correction");
		
		/// <summary>
		/// Symbol :rubycallevent-fspread-button-clicked-correction
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14361 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycallevent-fspread-button-clicked-correction");
		
		/// <summary>
		/// Symbol :spreadeventbuttonclicked-correction
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4358 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventbuttonclicked-correction");
		
		/// <summary>
		/// Symbol :rubyeventcorrection-leavethesameargs
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4348 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventcorrection-leavethesameargs");
		
		/// <summary>
		/// Symbol :rubycalleventdefault-correction
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4340 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventdefault-correction");
		
		/// <summary>
		/// Symbol :default-rubycalleventfun
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14339 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-rubycalleventfun");
		
		/// <summary>
		/// Symbol :>>apply-event-call
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4338 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>apply-event-call");
		
		/// <summary>
		/// Symbol :spreadeventadvance-correction
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14335 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventadvance-correction");
		
		/// <summary>
		/// Symbol :default-rubyeventmigrationfun
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4334 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-rubyeventmigrationfun");
		
		/// <summary>
		/// Symbol :list
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14333 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list");
		
		/// <summary>
		/// Symbol :>>apply-event-decl
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4332 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>apply-event-decl");
		
		/// <summary>
		/// Symbol :kind
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14327 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("kind");
		
		/// <summary>
		/// Symbol :log-different-behavior-ewi
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4280 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-different-behavior-ewi");
		
		/// <summary>
		/// Symbol :stmt
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4274 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stmt");
		
		/// <summary>
		/// Symbol :var
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14269 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var");
		
		/// <summary>
		/// Symbol :+
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14223 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":+");
		
		/// <summary>
		/// Symbol :*statements-control*
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4204 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
		
		/// <summary>
		/// Symbol :add-pre-stats
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14203 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
		
		/// <summary>
		/// Symbol :height
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4196 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("height");
		
		/// <summary>
		/// Symbol :width
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14195 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("width");
		
		/// <summary>
		/// Symbol :res-ph
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14185 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-ph");
		
		/// <summary>
		/// Symbol :res-pw
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4184 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-pw");
		
		/// <summary>
		/// Symbol :res-pt
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14183 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-pt");
		
		/// <summary>
		/// Symbol :res-pl
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4182 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-pl");
		
		/// <summary>
		/// Symbol :ph
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14175 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ph");
		
		/// <summary>
		/// Symbol :pw
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4174 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pw");
		
		/// <summary>
		/// Symbol :pt
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14173 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pt");
		
		/// <summary>
		/// Symbol :pl
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4172 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pl");
		
		/// <summary>
		/// Symbol :res-row
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4160 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-row");
		
		/// <summary>
		/// Symbol :set-is-ref-param
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4158 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-ref-param");
		
		/// <summary>
		/// Symbol :res-col
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14157 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-col");
		
		/// <summary>
		/// Symbol :py
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4150 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("py");
		
		/// <summary>
		/// Symbol :px
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14149 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("px");
		
		/// <summary>
		/// Symbol :&short
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14135 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&short");
		
		/// <summary>
		/// Symbol :icol
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14069 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("icol");
		
		/// <summary>
		/// Symbol :rowdest
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3952 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rowdest");
		
		/// <summary>
		/// Symbol :coldest
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13951 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coldest");
		
		/// <summary>
		/// Symbol :&long
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3886 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long");
		
		/// <summary>
		/// Symbol :index
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3864 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
		
		/// <summary>
		/// Symbol :sortorders
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13849 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sortorders");
		
		/// <summary>
		/// Symbol :sortkeys
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3848 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sortkeys");
		
		/// <summary>
		/// Symbol :sortby
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3834 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sortby");
		
		/// <summary>
		/// Symbol :dirty
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13755 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dirty");
		
		/// <summary>
		/// Symbol :vardata
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3738 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vardata");
		
		/// <summary>
		/// Symbol :rowtop
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13737 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rowtop");
		
		/// <summary>
		/// Symbol :colleft
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3736 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("colleft");
		
		/// <summary>
		/// Symbol :pictype
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13697 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pictype");
		
		/// <summary>
		/// Symbol :picture
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3696 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("picture");
		
		/// <summary>
		/// Symbol :rowdelim
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13613 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rowdelim");
		
		/// <summary>
		/// Symbol :coldelim
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3612 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coldelim");
		
		/// <summary>
		/// Symbol :celldelim
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13611 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("celldelim");
		
		/// <summary>
		/// Symbol :cnt
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3552 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cnt");
		
		/// <summary>
		/// Symbol :make-param-byref
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13509 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("make-param-byref");
		
		/// <summary>
		/// Symbol :name
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13485 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		
		/// <summary>
		/// Symbol :params
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13399 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
		
		/// <summary>
		/// Symbol :flags
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3378 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flags");
		
		/// <summary>
		/// Symbol :logfile
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3360 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logfile");
		
		/// <summary>
		/// Symbol :file
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13359 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("file");
		
		/// <summary>
		/// Symbol :sheetscnt
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3342 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sheetscnt");
		
		/// <summary>
		/// Symbol :sheet
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13341 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sheet");
		
		/// <summary>
		/// Symbol :rowcnt
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3324 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rowcnt");
		
		/// <summary>
		/// Symbol :colcnt
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13307 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("colcnt");
		
		/// <summary>
		/// Symbol :sch
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13255 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
		
		/// <summary>
		/// Symbol :map-color-prop
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13233 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-color-prop");
		
		/// <summary>
		/// Symbol :=
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3076 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("=");
		
		/// <summary>
		/// Symbol :*
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3074 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*");
		
		/// <summary>
		/// Symbol :&single
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13073 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&single");
		
		/// <summary>
		/// Symbol :standard-fun-options
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13027 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-fun-options");
		
		/// <summary>
		/// Symbol :dataonly
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3016 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dataonly");
		
		/// <summary>
		/// Symbol :row2
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13015 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("row2");
		
		/// <summary>
		/// Symbol :col2
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3014 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("col2");
		
		/// <summary>
		/// Symbol :&call
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3002 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
		
		/// <summary>
		/// Symbol :f
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12999 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f");
		
		/// <summary>
		/// Symbol :&param-list
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12997 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
		
		/// <summary>
		/// Symbol :numrows
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2994 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("numrows");
		
		/// <summary>
		/// Symbol :numcols
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12993 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("numcols");
		
		/// <summary>
		/// Symbol :new
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2942 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
		
		/// <summary>
		/// Symbol :def
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12941 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
		
		/// <summary>
		/// Symbol :private-modifier
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2940 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":private-modifier");
		
		/// <summary>
		/// Symbol :def-list
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12939 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def-list");
		
		/// <summary>
		/// Symbol :add-pre-initializecomponent-declaration
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2938 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-initializecomponent-declaration");
		
		/// <summary>
		/// Symbol :constructor
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12937 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("constructor");
		
		/// <summary>
		/// Symbol :get-new-var-name
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2916 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-var-name");
		
		/// <summary>
		/// Symbol :celltypevariablename
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12915 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("celltypevariablename");
		
		/// <summary>
		/// Symbol :celltypeconstructor
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2870 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("celltypeconstructor");
		
		/// <summary>
		/// Symbol :null?
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12767 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
		
		/// <summary>
		/// Symbol :logm-error-behavior-different
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2762 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-error-behavior-different");
		
		/// <summary>
		/// Symbol :log-ewi
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12761 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
		
		/// <summary>
		/// Symbol :is-literal?
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12755 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-literal?");
		
		/// <summary>
		/// Symbol :is-enum-element?
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2754 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-enum-element?");
		
		/// <summary>
		/// Symbol :get-value-from-enum-member
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12753 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-value-from-enum-member");
		
		/// <summary>
		/// Symbol :literal-value
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2752 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("literal-value");
		
		/// <summary>
		/// Symbol :nop
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12705 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
		
		/// <summary>
		/// Symbol :&type-dot
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12517 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
		
		/// <summary>
		/// Symbol :sc+const-ref
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12513 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+const-ref");
		
		/// <summary>
		/// Symbol :member-name
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2500 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("member-name");
		
		/// <summary>
		/// Symbol :instance
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12499 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("instance");
		
		/// <summary>
		/// Symbol :constructor
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12477 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		
		/// <summary>
		/// Symbol :cast-as
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2476 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast-as");
		
		/// <summary>
		/// Symbol :expr
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2426 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
		
		/// <summary>
		/// Symbol :w
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2402 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("w");
		
		/// <summary>
		/// Symbol :equal?
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12341 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		
		/// <summary>
		/// Symbol :simplify-arithmetic-expression
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2340 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("simplify-arithmetic-expression");
		
		/// <summary>
		/// Symbol :string-append
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2338 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		
		/// <summary>
		/// Symbol :this
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12337 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":this");
		
		/// <summary>
		/// Symbol :funcall
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2336 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
		
		/// <summary>
		/// Symbol :idname
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12321 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("idname");
		
		/// <summary>
		/// Symbol :&valinarray
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12319 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&valinarray");
		
		/// <summary>
		/// Symbol :row
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2316 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("row");
		
		/// <summary>
		/// Symbol :col
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12315 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("col");
		
		/// <summary>
		/// Symbol :&id
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12309 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		
		/// <summary>
		/// Symbol :spread-name
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2306 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spread-name");
		
		/// <summary>
		/// Symbol :&me
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12305 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&me");
		
		/// <summary>
		/// Symbol :&object
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12279 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&object");
		
		/// <summary>
		/// Symbol :&string
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2274 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
		
		/// <summary>
		/// Symbol :get-int-literal-value
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12247 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-int-literal-value");
		
		/// <summary>
		/// Symbol :res-x
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2244 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-x");
		
		/// <summary>
		/// Symbol :z
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2240 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
		
		/// <summary>
		/// Symbol :&boolean
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2196 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
		
		/// <summary>
		/// Symbol :standard-field-options
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2194 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options");
		
		/// <summary>
		/// Symbol :e
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12193 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
		
		/// <summary>
		/// Symbol :&integer
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12189 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
		
		/// <summary>
		/// Symbol :force-type
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2188 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
		
		/// <summary>
		/// Symbol ::=
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12187 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
		
		/// <summary>
		/// Symbol :&=
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2186 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
		
		/// <summary>
		/// Symbol :value
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12183 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		
		/// <summary>
		/// Symbol :id
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2176 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		
		/// <summary>
		/// Symbol :->res
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12175 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		
		/// <summary>
		/// Symbol :dot
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2174 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		
		/// <summary>
		/// Symbol :-
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12173 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":-");
		
		/// <summary>
		/// Symbol :&dot
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2172 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		
		/// <summary>
		/// Symbol :y
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12169 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
		
		/// <summary>
		/// Symbol :expression
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2166 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		
		/// <summary>
		/// Symbol :sc+constructor
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2162 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+constructor");
		
		/// <summary>
		/// Symbol :&type
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2160 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		
		/// <summary>
		/// Symbol :*helpers*
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2158 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
		
		/// <summary>
		/// Symbol :sc+class-ref-str
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12157 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+class-ref-str");
		
		/// <summary>
		/// Symbol :epair
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2156 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		
		/// <summary>
		/// Symbol :extend
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12155 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
		
		/// <summary>
		/// Symbol :segment
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12151 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		
		/// <summary>
		/// Symbol :callxoperator
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2150 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		
		/// <summary>
		/// Symbol :original-structure
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12145 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		
		/// <summary>
		/// Symbol :functor
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2138 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		
		/// <summary>
		/// Symbol :rest
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12137 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		
		/// <summary>
		/// Symbol :map-segment
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12133 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		
		/// <summary>
		/// Symbol :new-rest
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2132 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		
		/// <summary>
		/// Symbol :x
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2128 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		
		/// <summary>
		/// Symbol :eval
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12127 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		
		/// <summary>
		/// Symbol :result
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2126 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		
		/// <summary>
		/// Symbol :eval-depth-first
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12123 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		
		/// <summary>
		/// Symbol :*deff-identation*
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2122 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
