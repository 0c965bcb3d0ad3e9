/*
 * Keeps one shared set of symbol atoms for the mapping code. Each atom is fetched from SymbolTable
 * by its lowercase text when the class is first used, so callers can read these rule and keyword
 * names through static fields instead of looking them up by string each time. The class has no
 * instance state. The empty constructor and the Serializable mark carry nothing, since static
 * fields are not part of a serialized object.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Id = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_G21_vd_Dpnnfout_drarovel
 {
	#region K-expressions classes	
 	[Serializable]
 	public class CommonSymbols {
 		 /// <summary>
 		 /// Every field here is public static and not readonly, so any code can replace one at run
 		 /// time. Doing so changes the symbol seen by every later reader.
 		 /// </summary>
 		 public static  SymbolAtom  RubyCallEventNoArgsCorrection= SymbolTable.getSymbol("rubycalleventnoargs-correction");
 		 public static  SymbolAtom  DefaultRubyCallEventFun= SymbolTable.getSymbol("default-rubycalleventfun");
 		 /// <summary>
 		 /// The "&gt;&gt;" prefix on the texts of ApplyEventCall and ApplyEventDecl is part of the
 		 /// symbol text, as are the ":" on ConstructorSymbol, the "&amp;" on TypeSymbol and the
 		 /// asterisks around DeffIdentation. A lookup must use exactly that spelling.
 		 /// </summary>
 		 public static  SymbolAtom  ApplyEventCall= SymbolTable.getSymbol(">>apply-event-call");
 		 public static  SymbolAtom  RubyEventCorrectionNoArgs= SymbolTable.getSymbol("rubyeventcorrection-noargs");
 		 public static  SymbolAtom  DefaultRubyEventMigrationFun= SymbolTable.getSymbol("default-rubyeventmigrationfun");
 		 public static  SymbolAtom  ListSymbol= SymbolTable.getSymbol("list");
 		 public static  SymbolAtom  ApplyEventDecl= SymbolTable.getSymbol(">>apply-event-decl");
 		 public static  SymbolAtom  KindSymbol= SymbolTable.getSymbol("kind");
 		 public static  SymbolAtom  LogWasNotUpgradedFunc= SymbolTable.getSymbol("log-was-not-upgraded-func");
 		 public static  SymbolAtom  StandardFunOptions= SymbolTable.getSymbol("standard-fun-options");
 		 public static  SymbolAtom  StandardFieldOptions= SymbolTable.getSymbol("standard-field-options");
 		 public static  SymbolAtom  ESymbol= SymbolTable.getSymbol("e");
 		 public static  SymbolAtom  ConstructorSymbol= SymbolTable.getSymbol(":constructor");
 		 public static  SymbolAtom  TypeSymbol= SymbolTable.getSymbol("&type");
 		 public static  SymbolAtom  EPair= SymbolTable.getSymbol("epair");
 		 public static  SymbolAtom  ExtendSymbol= SymbolTable.getSymbol("extend");
 		 public static  SymbolAtom  SegmentSymbol= SymbolTable.getSymbol("segment");
 		 public static  SymbolAtom  CallXOperator= SymbolTable.getSymbol("callxoperator");
 		 public static  SymbolAtom  OriginalStructure= SymbolTable.getSymbol("original-structure");
 		 public static  SymbolAtom  FunctorSymbol= SymbolTable.getSymbol("functor");
 		 public static  SymbolAtom  RestSymbol= SymbolTable.getSymbol("rest");
 		 public static  SymbolAtom  MapSegment= SymbolTable.getSymbol("map-segment");
 		 public static  SymbolAtom  NewRest= SymbolTable.getSymbol("new-rest");
 		 public static  SymbolAtom  XSymbol= SymbolTable.getSymbol("x");
 		 public static  SymbolAtom  EvalSymbol= SymbolTable.getSymbol("eval");
 		 public static  SymbolAtom  ResultSymbol= SymbolTable.getSymbol("result");
 		 public static  SymbolAtom  EvalDepthFirst= SymbolTable.getSymbol("eval-depth-first");
 		 public static  SymbolAtom  DeffIdentation= SymbolTable.getSymbol("*deff-identation*");
		public CommonSymbols() {}// End of class CommonSymbols
 	}
	#endregion K-expressions classes
 }// End of partial namespace
