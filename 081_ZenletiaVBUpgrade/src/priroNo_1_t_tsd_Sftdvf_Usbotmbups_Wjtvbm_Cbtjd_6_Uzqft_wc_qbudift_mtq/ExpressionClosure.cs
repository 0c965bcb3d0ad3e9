/*
 * Registers and implements interpreter closures that map Office object type names to type-map
 * results. RegisterTypeMaps stores 26 numbered ExpressionClosure instances in the table held by
 * the MapsTable variable, one per Office name symbol. Each Match method checks that an argument
 * list holds exactly one element and binds it to X in a new frame, or yields the empty stream.
 * Each Map method builds an Extend call from two EPair results, one from a cached
 * (ActiveXToIntrinsicName, Core name) list and one pairing TypeMapsName with a Constructor result.
 * Every builtin is fetched from env at call time, so all of them must already be bound there.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qbudift_mtq
{
	public partial class ExpressionClosure:ClosureAtom
	{

		/// <summary>
		/// Pairs each Office name symbol with a new ExpressionClosure, numbered 1 to 26 in call
		/// order, by applying the PutHash builtin to the list (name, value of MapsTable, closure).
		/// Every closure captures the same env and globals passed in here. Because closure numbers
		/// follow call order, changing a number or reordering lines changes which closure a name
		/// gets.
		/// </summary>
		public Flowable RegisterTypeMaps(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
				{
			// Each call's result is forced with forceAllSolutions and then discarded, so every
			// insertion is carried out before the next one starts. The argument list is built
			// right to left: the closure is prepended to nil, then the MapsTable value, then the
			// name, giving (ExcelApplicationName table closure1).
			env.lookupVariable(Symbols.PutHash).apply(((Sexp)OfficeSymbolTable.ExcelApplicationName).crossCons(env.lookupVariable(Symbols.MapsTable).crossCons((new ExpressionClosure(1,env,globals)).crossCons(Compound.nil))), null,globals).forceAllSolutions();
			env.lookupVariable(Symbols.PutHash).apply(((Sexp)OfficeSymbolTable.ExcelWorkbookName).crossCons(env.lookupVariable(Symbols.MapsTable).crossCons((new ExpressionClosure(2,env,globals)).crossCons(Compound.nil))), null,globals).forceAllSolutions();
			env.lookupVariable(Symbols.PutHash).apply(((Sexp)OfficeSymbolTable.ExcelWorksheetName).crossCons(env.lookupVariable(Symbols.MapsTable).crossCons((new ExpressionClosure(3,env,globals)).crossCons(Compound.nil))), null,globals).forceAllSolutions();
			env.lookupVariable(Symbols.PutHash).apply(((Sexp)OfficeSymbolTable.ExcelRangeName).crossCons(env.lookupVariable(Symbols.MapsTable).crossCons((new ExpressionClosure(4,env,globals)).crossCons(Compound.nil))), null,globals).forceAllSolutions();
			env.lookupVariable(Symbols.PutHash).apply(((Sexp)OfficeSymbolTable.ExcelSheetsDefaultName).crossCons(env.lookupVariable(Symbols.MapsTable).crossCons((new ExpressionClosure(5,env,globals)).crossCons(Compound.nil))), null,globals).forceAllSolutions();
			env.lookupVariable(Symbols.PutHash).apply(((Sexp)OfficeSymbolTable.ExcelSheetsRowsName).crossCons(env.lookupVariable(Symbols.MapsTable).crossCons((new ExpressionClosure(6,env,globals)).crossCons(Compound.nil))), null,globals).forceAllSolutions();
			env.lookupVariable(Symbols.PutHash).apply(((Sexp)OfficeSymbolTable.ExcelSheetsItemName).crossCons(env.lookupVariable(Symbols.MapsTable).crossCons((new ExpressionClosure(7,env,globals)).crossCons(Compound.nil))), null,globals).forceAllSolutions();
			env.lookupVariable(Symbols.PutHash).apply(((Sexp)OfficeSymbolTable.ExcelRangeDefaultName).crossCons(env.lookupVariable(Symbols.MapsTable).crossCons((new ExpressionClosure(8,env,globals)).crossCons(Compound.nil))), null,globals).forceAllSolutions();
			env.lookupVariable(Symbols.PutHash).apply(((Sexp)OfficeSymbolTable.ExcelApplicationActiveSheetName).crossCons(env.lookupVariable(Symbols.MapsTable).crossCons((new ExpressionClosure(9,env,globals)).crossCons(Compound.nil))), null,globals).forceAllSolutions();
			env.lookupVariable(Symbols.PutHash).apply(((Sexp)OfficeSymbolTable.ExcelRangeValueName).crossCons(env.lookupVariable(Symbols.MapsTable).crossCons((new ExpressionClosure(10,env,globals)).crossCons(Compound.nil))), null,globals).forceAllSolutions();
			env.lookupVariable(Symbols.PutHash).apply(((Sexp)OfficeSymbolTable.ExcelWorksheetPicturesName).crossCons(env.lookupVariable(Symbols.MapsTable).crossCons((new ExpressionClosure(11,env,globals)).crossCons(Compound.nil))), null,globals).forceAllSolutions();
			env.lookupVariable(Symbols.PutHash).apply(((Sexp)OfficeSymbolTable.ExcelWorksheetChartObjectsName).crossCons(env.lookupVariable(Symbols.MapsTable).crossCons((new ExpressionClosure(12,env,globals)).crossCons(Compound.nil))), null,globals).forceAllSolutions();
			env.lookupVariable(Symbols.PutHash).apply(((Sexp)OfficeSymbolTable.ExcelWorksheetRangeName).crossCons(env.lookupVariable(Symbols.MapsTable).crossCons((new ExpressionClosure(13,env,globals)).crossCons(Compound.nil))), null,globals).forceAllSolutions();
			env.lookupVariable(Symbols.PutHash).apply(((Sexp)OfficeSymbolTable.ExcelFormatConditionsDefaultName).crossCons(env.lookupVariable(Symbols.MapsTable).crossCons((new ExpressionClosure(14,env,globals)).crossCons(Compound.nil))), null,globals).forceAllSolutions();
			env.lookupVariable(Symbols.PutHash).apply(((Sexp)OfficeSymbolTable.ExcelBordersDefaultName).crossCons(env.lookupVariable(Symbols.MapsTable).crossCons((new ExpressionClosure(15,env,globals)).crossCons(Compound.nil))), null,globals).forceAllSolutions();
			env.lookupVariable(Symbols.PutHash).apply(((Sexp)OfficeSymbolTable.WordApplicationName).crossCons(env.lookupVariable(Symbols.MapsTable).crossCons((new ExpressionClosure(16,env,globals)).crossCons(Compound.nil))), null,globals).forceAllSolutions();
			env.lookupVariable(Symbols.PutHash).apply(((Sexp)OfficeSymbolTable.WordDocumentName).crossCons(env.lookupVariable(Symbols.MapsTable).crossCons((new ExpressionClosure(17,env,globals)).crossCons(Compound.nil))), null,globals).forceAllSolutions();
			env.lookupVariable(Symbols.PutHash).apply(((Sexp)OfficeSymbolTable.WordTemplateName).crossCons(env.lookupVariable(Symbols.MapsTable).crossCons((new ExpressionClosure(18,env,globals)).crossCons(Compound.nil))), null,globals).forceAllSolutions();
			env.lookupVariable(Symbols.PutHash).apply(((Sexp)OfficeSymbolTable.WordColumnsItemName).crossCons(env.lookupVariable(Symbols.MapsTable).crossCons((new ExpressionClosure(19,env,globals)).crossCons(Compound.nil))), null,globals).forceAllSolutions();
			env.lookupVariable(Symbols.PutHash).apply(((Sexp)OfficeSymbolTable.WordBookmarksItemName).crossCons(env.lookupVariable(Symbols.MapsTable).crossCons((new ExpressionClosure(20,env,globals)).crossCons(Compound.nil))), null,globals).forceAllSolutions();
			env.lookupVariable(Symbols.PutHash).apply(((Sexp)OfficeSymbolTable.WordFormFieldsItemName).crossCons(env.lookupVariable(Symbols.MapsTable).crossCons((new ExpressionClosure(21,env,globals)).crossCons(Compound.nil))), null,globals).forceAllSolutions();
			env.lookupVariable(Symbols.PutHash).apply(((Sexp)OfficeSymbolTable.WordTablesItemName).crossCons(env.lookupVariable(Symbols.MapsTable).crossCons((new ExpressionClosure(22,env,globals)).crossCons(Compound.nil))), null,globals).forceAllSolutions();
			env.lookupVariable(Symbols.PutHash).apply(((Sexp)OfficeSymbolTable.OfficeCommandBarName).crossCons(env.lookupVariable(Symbols.MapsTable).crossCons((new ExpressionClosure(23,env,globals)).crossCons(Compound.nil))), null,globals).forceAllSolutions();
			env.lookupVariable(Symbols.PutHash).apply(((Sexp)OfficeSymbolTable.OfficeCommandBarComboBoxName).crossCons(env.lookupVariable(Symbols.MapsTable).crossCons((new ExpressionClosure(24,env,globals)).crossCons(Compound.nil))), null,globals).forceAllSolutions();
			env.lookupVariable(Symbols.PutHash).apply(((Sexp)OfficeSymbolTable.OfficeCommandBarButtonName).crossCons(env.lookupVariable(Symbols.MapsTable).crossCons((new ExpressionClosure(25,env,globals)).crossCons(Compound.nil))), null,globals).forceAllSolutions();
			env.lookupVariable(Symbols.PutHash).apply(((Sexp)OfficeSymbolTable.OfficeMsoEnvelopeName).crossCons(env.lookupVariable(Symbols.MapsTable).crossCons((new ExpressionClosure(26,env,globals)).crossCons(Compound.nil))), null,globals).forceAllSolutions();
			// Returns the empty list instead of the table; the table only changes through the
			// PutHash calls.
			return (Compound.nil);
		}

		/// <summary>
		/// Accepts only an argument list of exactly one element and never reads env or globals.
		/// </summary>
		public Flowable MatchMsoEnvelope(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
				{
			// Starts from the empty frame, so the result holds no binding except the one added
			// below.
			Frame frame = PairFrame.nil;
			// The first test rejects the empty list and the second rejects lists longer than one.
			// For example, (a) yields a frame with X bound to a, while () and (a b) both fall
			// through to the empty stream.
			if (   (exp != Compound.nil)
			&& (exp.cdr == Compound.nil)) {
			// addBinding's return value is assigned back to frame, so the new binding takes effect
			// only through that reassignment.
			frame = frame.addBinding(new Binding(Symbols.X, exp.car));
			return frame;
			} else {
			// The empty stream means no match, which is distinct from a frame with no bindings.
			return KStream.theEmptyStream;
			};
		}

		/// <summary>
		/// Evaluates to Extend applied to two EPair results. The first EPair gets
		/// (ActiveXToIntrinsicName CoreMsoEnvelopeName). The second gets (TypeMapsName c), where c
		/// is Constructor applied to (CoreMsoEnvelopeName). Builtins are looked up in env on every
		/// call, so rebinding them in env changes what this method does.
		/// </summary>
		public Flowable MapMsoEnvelope(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
				{
			// CompoundCache07 and CompoundCache06 are built with ?? on the first call and reused
			// on later calls, so the argument lists for the constant parts are allocated once. The
			// outer list is built by prepending the first EPair result to a one-element list
			// holding the second.
			return env.lookupVariable(Symbols.Extend).apply(env.lookupVariable(Symbols.EPair).apply(OfficeSymbolTable.CompoundCache07 ?? (OfficeSymbolTable.CompoundCache07 = new Compound((Sexp)OfficeSymbolTable.ActiveXToIntrinsicName, new Compound((Sexp)OfficeSymbolTable.CoreMsoEnvelopeName, (Compound)Compound.nil))), null,globals).crossCons(env.lookupVariable(Symbols.EPair).apply(((Sexp)OfficeSymbolTable.TypeMapsName).crossCons(env.lookupVariable(Symbols.Constructor).apply(OfficeSymbolTable.CompoundCache06 ?? (OfficeSymbolTable.CompoundCache06 = new Compound((Sexp)OfficeSymbolTable.CoreMsoEnvelopeName, (Compound)Compound.nil)), null,globals).crossCons(Compound.nil)), null,globals).crossCons(Compound.nil)), null,globals);
		}

		/// <summary>
		/// Works the same way as MatchMsoEnvelope: a one-element list binds X to its element, and
		/// any other length, including empty, yields the empty stream.
		/// </summary>
		public Flowable MatchCommandBarButton(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
				{
			Frame frame = PairFrame.nil;
			if (   (exp != Compound.nil)
			&& (exp.cdr == Compound.nil)) {
			frame = frame.addBinding(new Binding(Symbols.X, exp.car));
			return frame;
			} else {
			return KStream.theEmptyStream;
			};
		}

		/// <summary>
		/// Builds the same Extend call as MapMsoEnvelope, but with CoreCommandBarButtonName. Its
		/// constant argument lists are cached in CompoundCache09, which holds
		/// (ActiveXToIntrinsicName CoreCommandBarButtonName), and CompoundCache08, which holds
		/// (CoreCommandBarButtonName).
		/// </summary>
		public Flowable MapCommandBarButton(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
				{
			return env.lookupVariable(Symbols.Extend).apply(env.lookupVariable(Symbols.EPair).apply(OfficeSymbolTable.CompoundCache09 ?? (OfficeSymbolTable.CompoundCache09 = new Compound((Sexp)OfficeSymbolTable.ActiveXToIntrinsicName, new Compound((Sexp)OfficeSymbolTable.CoreCommandBarButtonName, (Compound)Compound.nil))), null,globals).crossCons(env.lookupVariable(Symbols.EPair).apply(((Sexp)OfficeSymbolTable.TypeMapsName).crossCons(env.lookupVariable(Symbols.Constructor).apply(OfficeSymbolTable.CompoundCache08 ?? (OfficeSymbolTable.CompoundCache08 = new Compound((Sexp)OfficeSymbolTable.CoreCommandBarButtonName, (Compound)Compound.nil)), null,globals).crossCons(Compound.nil)), null,globals).crossCons(Compound.nil)), null,globals);
		}

		/// <summary>
		/// Works the same way as MatchMsoEnvelope: it returns a frame binding X only when exp has
		/// exactly one element.
		/// </summary>
		public Flowable MatchCommandBarComboBox(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
				{
			Frame frame = PairFrame.nil;
			if (   (exp != Compound.nil)
			&& (exp.cdr == Compound.nil)) {
			frame = frame.addBinding(new Binding(Symbols.X, exp.car));
			return frame;
			} else {
			return KStream.theEmptyStream;
			};
		}

		/// <summary>
		/// Builds the same Extend call as MapMsoEnvelope, but for CoreCommandBarComboBoxName. It
		/// lazily fills CompoundCache11 with the ActiveXToIntrinsicName pair and CompoundCache10
		/// with the one-element Constructor argument list.
		/// </summary>
		public Flowable MapCommandBarComboBox(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
				{
			return env.lookupVariable(Symbols.Extend).apply(env.lookupVariable(Symbols.EPair).apply(OfficeSymbolTable.CompoundCache11 ?? (OfficeSymbolTable.CompoundCache11 = new Compound((Sexp)OfficeSymbolTable.ActiveXToIntrinsicName, new Compound((Sexp)OfficeSymbolTable.CoreCommandBarComboBoxName, (Compound)Compound.nil))), null,globals).crossCons(env.lookupVariable(Symbols.EPair).apply(((Sexp)OfficeSymbolTable.TypeMapsName).crossCons(env.lookupVariable(Symbols.Constructor).apply(OfficeSymbolTable.CompoundCache10 ?? (OfficeSymbolTable.CompoundCache10 = new Compound((Sexp)OfficeSymbolTable.CoreCommandBarComboBoxName, (Compound)Compound.nil)), null,globals).crossCons(Compound.nil)), null,globals).crossCons(Compound.nil)), null,globals);
		}

		/// <summary>
		/// Works the same way as MatchMsoEnvelope, so only a single-element list produces a frame.
		/// </summary>
		public Flowable MatchCommandBar(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
				{
			Frame frame = PairFrame.nil;
			if (   (exp != Compound.nil)
			&& (exp.cdr == Compound.nil)) {
			frame = frame.addBinding(new Binding(Symbols.X, exp.car));
			return frame;
			} else {
			return KStream.theEmptyStream;
			};
		}

		/// <summary>
		/// Builds the same Extend call as MapMsoEnvelope, but for CoreCommandBarName.
		/// CompoundCache13 holds (ActiveXToIntrinsicName CoreCommandBarName), and CompoundCache12
		/// holds (CoreCommandBarName) for Constructor. Both are created on first use and shared by
		/// every later call.
		/// </summary>
		public Flowable MapCommandBar(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
				{
			return env.lookupVariable(Symbols.Extend).apply(env.lookupVariable(Symbols.EPair).apply(OfficeSymbolTable.CompoundCache13 ?? (OfficeSymbolTable.CompoundCache13 = new Compound((Sexp)OfficeSymbolTable.ActiveXToIntrinsicName, new Compound((Sexp)OfficeSymbolTable.CoreCommandBarName, (Compound)Compound.nil))), null,globals).crossCons(env.lookupVariable(Symbols.EPair).apply(((Sexp)OfficeSymbolTable.TypeMapsName).crossCons(env.lookupVariable(Symbols.Constructor).apply(OfficeSymbolTable.CompoundCache12 ?? (OfficeSymbolTable.CompoundCache12 = new Compound((Sexp)OfficeSymbolTable.CoreCommandBarName, (Compound)Compound.nil)), null,globals).crossCons(Compound.nil)), null,globals).crossCons(Compound.nil)), null,globals);
		}
	}
}
