/*
 * Holds a set of public static SymbolAtom fields, each filled by passing a fixed name string to
 * SymbolTable.getSymbol when the type is first initialized. Other code can read these fields
 * instead of looking the symbol up by its string every time. No initializer reads another field,
 * so the results don't depend on their order, even though C# runs static field initializers in
 * textual order. If any getSymbol call throws during this setup, the error surfaces as a
 * TypeInitializationException on the first access to the type, and the type stays unusable after
 * that.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.Maps {
	[Serializable()]
	public partial class xxxx {
		/// <summary>
		/// The string is passed exactly as written, leading punctuation such as "&gt;&gt;"
		/// included, so editing any character asks getSymbol for a different symbol name.
		/// </summary>
		public static SymbolAtom m5594 = SymbolTable.getSymbol (">>without-map");
		/// <summary>
		/// Names wrapped in asterisks go through the same call as every other name, and nothing
		/// here treats them differently.
		/// </summary>
		public static SymbolAtom z15593 = SymbolTable.getSymbol ("*statements-control*");
		public static SymbolAtom m5592 = SymbolTable.getSymbol ("comment-current-statement");
		public static SymbolAtom m5590 = SymbolTable.getSymbol ("logm-was-notupgrated");
		public static SymbolAtom z15587 = SymbolTable.getSymbol ("exp");
		public static SymbolAtom z15323 = SymbolTable.getSymbol ("id-name");
		public static SymbolAtom m5130 = SymbolTable.getSymbol ("add-project-reference");
		/// <summary>
		/// The leading colon is part of the string given to getSymbol, so ":call" and "call"
		/// further down are separate lookups.
		/// </summary>
		public static SymbolAtom m5126 = SymbolTable.getSymbol (":call");
		public static SymbolAtom z15123 = SymbolTable.getSymbol ("s");
		public static SymbolAtom z15119 = SymbolTable.getSymbol ("index");
		public static SymbolAtom m5022 = SymbolTable.getSymbol ("get-only-type");
		public static SymbolAtom z15017 = SymbolTable.getSymbol ("get-default-props-to-scalar");
		public static SymbolAtom m5012 = SymbolTable.getSymbol ("member-name");
		public static SymbolAtom z15009 = SymbolTable.getSymbol ("res-instance");
		public static SymbolAtom m5002 = SymbolTable.getSymbol ("varinput");
		public static SymbolAtom z14953 = SymbolTable.getSymbol ("params");
		public static SymbolAtom m4918 = SymbolTable.getSymbol ("srv");
		public static SymbolAtom z14909 = SymbolTable.getSymbol ("map-create-object");
		public static SymbolAtom z14903 = SymbolTable.getSymbol ("cls");
		/// <summary>
		/// The ampersand prefix is likewise just a character of the name string, so
		/// "&amp;default-value" is looked up as a whole.
		/// </summary>
		public static SymbolAtom m4900 = SymbolTable.getSymbol ("&default-value");
		public static SymbolAtom z14767 = SymbolTable.getSymbol ("the-item");
		public static SymbolAtom z14761 = SymbolTable.getSymbol ("the-index");
		public static SymbolAtom z14739 = SymbolTable.getSymbol ("&integer");
		public static SymbolAtom m4736 = SymbolTable.getSymbol ("flags");
		public static SymbolAtom m4732 = SymbolTable.getSymbol ("key-value");
		public static SymbolAtom z14731 = SymbolTable.getSymbol ("the-params");
		public static SymbolAtom m4706 = SymbolTable.getSymbol (":or");
		public static SymbolAtom z14705 = SymbolTable.getSymbol ("result");
		/// <summary>
		/// "call", ":call" and "&amp;call" are three distinct strings, each stored in its own
		/// field.
		/// </summary>
		public static SymbolAtom z14699 = SymbolTable.getSymbol ("call");
		public static SymbolAtom z14693 = SymbolTable.getSymbol ("key");
		public static SymbolAtom z14687 = SymbolTable.getSymbol ("functor");
		public static SymbolAtom z14677 = SymbolTable.getSymbol (":nothing");
		public static SymbolAtom m4676 = SymbolTable.getSymbol (":vb+is");
		public static SymbolAtom z14675 = SymbolTable.getSymbol (":?");
		public static SymbolAtom m4674 = SymbolTable.getSymbol ("res-x");
		public static SymbolAtom m4670 = SymbolTable.getSymbol ("left");
		public static SymbolAtom m4600 = SymbolTable.getSymbol ("input");
		public static SymbolAtom z14593 = SymbolTable.getSymbol ("flag?");
		public static SymbolAtom z14583 = SymbolTable.getSymbol ("value");
		public static SymbolAtom z14577 = SymbolTable.getSymbol ("param");
		/// <summary>
		/// ":=" here and "&amp;=" on the next line differ only in their first character, yet they
		/// are still two separate names passed to getSymbol.
		/// </summary>
		public static SymbolAtom z14569 = SymbolTable.getSymbol (":=");
		public static SymbolAtom m4568 = SymbolTable.getSymbol ("&=");
		public static SymbolAtom z14565 = SymbolTable.getSymbol ("z");
		public static SymbolAtom z14521 = SymbolTable.getSymbol ("arg");
		public static SymbolAtom z14477 = SymbolTable.getSymbol ("standard-fun-options");
		public static SymbolAtom m4472 = SymbolTable.getSymbol ("get-complete-path");
		public static SymbolAtom m4466 = SymbolTable.getSymbol ("logm-error-behavior-different");
		public static SymbolAtom z14465 = SymbolTable.getSymbol ("log-ewi");
		public static SymbolAtom m4464 = SymbolTable.getSymbol ("get-left-side");
		public static SymbolAtom z14463 = SymbolTable.getSymbol ("get-right-side");
		public static SymbolAtom m4462 = SymbolTable.getSymbol ("rs-setobjecttype");
		public static SymbolAtom z14461 = SymbolTable.getSymbol ("path");
		public static SymbolAtom z14413 = SymbolTable.getSymbol ("log-fun-not-supported-in-wfc-func");
		public static SymbolAtom z14407 = SymbolTable.getSymbol ("y");
		public static SymbolAtom m4406 = SymbolTable.getSymbol ("*generate-csharp*");
		public static SymbolAtom z14405 = SymbolTable.getSymbol ("&string");
		public static SymbolAtom m4404 = SymbolTable.getSymbol ("force-type");
		public static SymbolAtom m4400 = SymbolTable.getSymbol ("flag");
		public static SymbolAtom m4396 = SymbolTable.getSymbol ("str");
		public static SymbolAtom m4392 = SymbolTable.getSymbol ("b");
		public static SymbolAtom z14391 = SymbolTable.getSymbol ("a");
		public static SymbolAtom m4378 = SymbolTable.getSymbol (":constructor");
		public static SymbolAtom z14371 = SymbolTable.getSymbol ("standard-field-options");
		public static SymbolAtom m4370 = SymbolTable.getSymbol ("e");
		/// <summary>
		/// "item-index1" and "item-index" are distinct names, so each one gets its own field and
		/// its own lookup.
		/// </summary>
		public static SymbolAtom z14357 = SymbolTable.getSymbol ("item-index1");
		public static SymbolAtom m4338 = SymbolTable.getSymbol ("call-ref");
		public static SymbolAtom z14335 = SymbolTable.getSymbol ("call-index");
		public static SymbolAtom z14327 = SymbolTable.getSymbol ("the-id");
		public static SymbolAtom m4320 = SymbolTable.getSymbol ("new-ref");
		public static SymbolAtom z14319 = SymbolTable.getSymbol (":-");
		public static SymbolAtom m4318 = SymbolTable.getSymbol ("simplify-arithmetic-expression");
		public static SymbolAtom z14315 = SymbolTable.getSymbol (":char-constant");
		public static SymbolAtom z14313 = SymbolTable.getSymbol (":id");
		public static SymbolAtom m4312 = SymbolTable.getSymbol (":dot");
		public static SymbolAtom z14311 = SymbolTable.getSymbol (":funcall");
		public static SymbolAtom m4308 = SymbolTable.getSymbol ("item-index");
		public static SymbolAtom z14307 = SymbolTable.getSymbol (":valinarray");
		/// <summary>
		/// In the same way, "param1", "param" and "params" are three different strings held in
		/// three fields.
		/// </summary>
		public static SymbolAtom m4304 = SymbolTable.getSymbol ("param1");
		public static SymbolAtom z14303 = SymbolTable.getSymbol ("instance");
		public static SymbolAtom z14301 = SymbolTable.getSymbol ("->res");
		public static SymbolAtom m4294 = SymbolTable.getSymbol ("expr");
		public static SymbolAtom m4288 = SymbolTable.getSymbol ("&call");
		public static SymbolAtom z14285 = SymbolTable.getSymbol ("&param-list");
		public static SymbolAtom z14279 = SymbolTable.getSymbol ("&dot");
		public static SymbolAtom m4276 = SymbolTable.getSymbol ("item");
		public static SymbolAtom z14271 = SymbolTable.getSymbol ("ref");
		public static SymbolAtom m4270 = SymbolTable.getSymbol ("&id");
		public static SymbolAtom z14265 = SymbolTable.getSymbol ("expression");
		public static SymbolAtom z14259 = SymbolTable.getSymbol (":string");
		public static SymbolAtom m4256 = SymbolTable.getSymbol ("&type");
		public static SymbolAtom z14249 = SymbolTable.getSymbol ("epair");
		public static SymbolAtom m4248 = SymbolTable.getSymbol ("extend");
		public static SymbolAtom z14247 = SymbolTable.getSymbol ("x");
		/// <summary>
		/// To add a symbol, declare another field with its own name string. Because initializers
		/// run in textual order, an initializer that read a field declared below it in this part
		/// would see null, not that field's symbol.
		/// </summary>
		public static SymbolAtom z14243 = SymbolTable.getSymbol ("segment");
	}
}
