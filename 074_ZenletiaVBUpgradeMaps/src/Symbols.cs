/*
 * Symbols fetched by name from SymbolTable and kept in public static fields, set when the class is
 * first used. The closure atoms above read IdSymbol as the function to call and XSymbol as the
 * name of their argument.
 */
using System;
using Zenletia.Kablok;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.VBUpgrade.Maps
{
	namespace priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel
	{
		/// <summary>
		/// Has no instance state; every member but the constructor is static.
		/// </summary>
		[System.SerializableAttribute()] 
		public class Symbols
		{
			/// <summary>
			/// An instance gives no access to anything the static fields do not already offer.
			/// </summary>
			public Symbols()
			{
			}
			/// <summary>
			/// Fields are mutable statics: reassigning one changes what every atom looks up or
			/// binds from then on.
			/// </summary>
			public static SymbolAtom IdSymbol = SymbolTable.getSymbol(":id");
			public static SymbolAtom ConstructorSymbol = SymbolTable.getSymbol(":constructor");
			public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("&type");
			public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
			public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
			public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
			public static SymbolAtom CallxOperatorSymbol = SymbolTable.getSymbol("callxoperator");
			public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
			public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
			public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
			public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
			public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
			/// <summary>
			/// Every atom binds its single argument under this name.
			/// </summary>
			public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
			public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
			public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
			public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
			public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
		}
	}
}
