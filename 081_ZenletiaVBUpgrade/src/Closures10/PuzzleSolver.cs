/*
 * Builds one long association list that pairs type-name atoms from TypeNameAtoms with newly
 * constructed closure objects, and hands it to the procedure bound to IncludeValuesInTableSymbol
 * in the interpreter environment. initialize drives the sequence. It first runs DefineDomains,
 * which puts a few bindings into env and returns the result of the procedure bound to
 * SegmentSymbol. It then builds the entry list in three stretches: initialize itself,
 * ConstraintsPartTwo and ConstraintsPartThree, each ending in a call to the next, with the last
 * one ending in Compound.nil. All three share the same env and globals, and every closure is
 * constructed with both. Results are driven by calling forceAllSolutions on them.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures10
{
	/// <summary>
	/// Marked serializable so the runtime's serialization machinery accepts instances of this
	/// class. The class declares no fields of its own, so anything a serialized instance carries
	/// comes from the FileBase base class. The class keeps no state between calls; everything it
	/// produces goes into env, the globals object, or the values returned to the caller.
	/// </summary>
	[Serializable()]
	public class PuzzleSolver : Zenletia.Kablok.Runtime.utils.FileBase
	{
		#region regions
		/// <summary>
		/// Entry point that registers the whole table. Environment here is the runtime's evaluator
		/// environment, aliased at the top of the file so it does not clash with
		/// System.Environment, which the using System directive also brings into scope. The method
		/// needs an env in which SymbolRegistry's list-building, segment and table symbols already
		/// resolve to applicable values, because every lookupVariable result is used directly with
		/// apply. It returns the constant 1 once both forced evaluations finish. Nothing is
		/// returned on error; a failure shows up only as whatever the runtime calls throw.
		/// </summary>
		public int initialize (Environment env, Globals globals)
		{
			// DefineDomains has to run first. It writes the indentation and depth-first bindings
			// into env before any closure below is constructed with that same env. Its returned
			// Flowable is forced here rather than kept, so whatever evaluation the segment
			// procedure sets up actually runs now. This happens ahead of the table insertion.
			// Moving this line after the big statement would let the closures and the inclusion
			// procedure see env without those two bindings.
			DefineDomains (env, globals).forceAllSolutions ();
			// One statement inserts every entry. The inclusion procedure is applied to a list
			// whose head is the current value of TypeMapsTableSymbol and whose tail is the entry
			// list, with null and globals as its other two arguments. Each entry is the list-star
			// procedure applied to a two-element list (name atom, closure). For the first, that is
			// VbaAmbiguosScalarName with new DigitTerm01(3). C# evaluates each receiver before its
			// argument, so entries are built top to bottom, then ConstraintsPartTwo runs, and the
			// conses complete innermost first. There are 49 entries here plus the table head, each
			// needing one closing parenthesis: 50 in all.
			env.lookupVariable (SymbolRegistry.IncludeValuesInTableSymbol).apply (env.lookupVariable (SymbolRegistry.TypeMapsTableSymbol).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbaAmbiguosScalarName).crossCons (((Sexp)new DigitTerm01 (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualVbControlExtenderIntrinsicName).crossCons (((Sexp)new DigitTerm02 (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualUserControlExtenderIntrinsicName).crossCons (((Sexp)new DigitTerm02 (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunDDataSourceClassName).crossCons (((Sexp)new DigitTerm02 (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunDDataBoundAndDataSourceClassName).crossCons (((Sexp)new DigitTerm02 (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunDPersistableDataSourceClassName).crossCons (((Sexp)new ExecutingStepClosure (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualControlsName).crossCons (((Sexp)new ExecutingStepClosure (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualFrameX1Name).crossCons (((Sexp)new ExecutingStepClosure (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualFrameX2Name).crossCons (((Sexp)new ExecutingStepClosure (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualInsertableObjectName).crossCons (((Sexp)new StepClosure (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualFormsName).crossCons (((Sexp)new StepClosure (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualTabPageName).crossCons (((Sexp)new StepClosure (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualImageListName).crossCons (((Sexp)new StepClosure (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualListBox1Name).crossCons (((Sexp)new StreamClosureAtom (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualListBox2Name).crossCons (((Sexp)new StreamClosureAtom (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualListBoxName).crossCons (((Sexp)new StreamClosureAtom (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualMainMenuName).crossCons (((Sexp)new StreamClosureAtom (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualOptionButtonXName).crossCons (((Sexp)new BindingClosureAtom (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualShapeX1Name).crossCons (((Sexp)new BindingClosureAtom (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualShapeX2Name).crossCons (((Sexp)new BindingClosureAtom (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualShapeX3Name).crossCons (((Sexp)new BindingClosureAtom (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualTextBoxXName).crossCons (((Sexp)new SexecutingClosure (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualCheckBoxXName).crossCons (((Sexp)new SexecutingClosure (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualPictureBox1Name).crossCons (((Sexp)new SexecutingClosure (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualDataXName).crossCons (((Sexp)new SexecutingClosure (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbCheckBoxName).crossCons (((Sexp)new CarCdrClosure (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbComboBoxName).crossCons (((Sexp)new CarCdrClosure (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbCommandButtonName).crossCons (((Sexp)new CarCdrClosure (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbControlName).crossCons (((Sexp)new CarCdrClosure (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbComponentName).crossCons (((Sexp)new ExecutingStreamClosure (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbDataName).crossCons (((Sexp)new ExecutingStreamClosure (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbDirListBoxName).crossCons (((Sexp)new ExecutingStreamClosure (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbDriveListBoxName).crossCons (((Sexp)new ExecutingStreamClosure (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbFileListBoxName).crossCons (((Sexp)new ApplyStreamClosure (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbFormName).crossCons (((Sexp)new ApplyStreamClosure (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbFrameName).crossCons (((Sexp)new ApplyStreamClosure (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbHScrollBarName).crossCons (((Sexp)new ApplyStreamClosure (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbImageName).crossCons (((Sexp)new FilterClosure (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbLabelName).crossCons (((Sexp)new FilterClosure (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbListBoxName).crossCons (((Sexp)new FilterClosure (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbMdiFormName).crossCons (((Sexp)new FilterClosure (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.MdiExtenderIExFormsName).crossCons (((Sexp)new MapClosure (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbMenuName).crossCons (((Sexp)new MapClosure (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunMenuAccelConstantsName).crossCons (((Sexp)new MapClosure (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunDataEofConstantsName).crossCons (((Sexp)new MapClosure (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbOptionButtonName).crossCons (((Sexp)new DigitTerm13 (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbPictureBoxName).crossCons (((Sexp)new DigitTerm13 (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualLineXName).crossCons (((Sexp)new DigitTerm13 (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbLineName).crossCons (((Sexp)new DigitTerm13 (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
			ConstraintsPartTwo (env, globals)
			))))))))))
			))))))))))
			))))))))))
			))))))))))
			)))))))))), (Flowable)null, globals).forceAllSolutions ();
			// The value returned by forceAllSolutions is discarded, so the return value does not
			// reflect how many entries were accepted or whether the table changed. Callers get 1
			// whenever both forced evaluations above return normally.
			return 1;
		}

	/// <summary>
	/// Supplies the middle stretch of the entry list, which initialize splices in as the tail of
	/// its 49th entry. It returns a Flowable list, not a forced result, so nothing here is
	/// evaluated through forceAllSolutions. The list-star applications and closure constructors do
	/// run, though, at the moment this method is called. It depends on env resolving ListStarSymbol
	/// and on ConstraintsPartThree returning a proper list tail. If Part Three returned something
	/// other than a list ending in Compound.nil, the whole table argument would be malformed.
	/// </summary>
	public Flowable ConstraintsPartTwo (Environment env, Globals globals)
	{
		// Each line follows the same pattern: list-star applied to (name atom, new closure of some
		// class with an index). Most classes appear four times, with indices 0, 1, 2 and 3 in
		// order, for example DigitTerm14 0 through 3 across the four shape-related names.
		// ProcedureClosure breaks this: indices 0 and 1 close this method, and 2 and 3 open
		// ConstraintsPartThree. The 50 entries here each add one nesting level, which is why
		// exactly 50 closing parentheses follow. Adding or removing an entry requires adjusting
		// that count by one.
		return env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbShapeName).crossCons (((Sexp)new DigitTerm14 (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunShapeConstantsName).crossCons (((Sexp)new DigitTerm14 (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualOvalShapeName).crossCons (((Sexp)new DigitTerm14 (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualRectangleShapeName).crossCons (((Sexp)new DigitTerm14 (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbTextBoxName).crossCons (((Sexp)new DigitTerm15 (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbTimerName).crossCons (((Sexp)new DigitTerm15 (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbUserControlName).crossCons (((Sexp)new DigitTerm15 (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbVScrollBarName).crossCons (((Sexp)new DigitTerm15 (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbControlExtenderName).crossCons (((Sexp)new DigitTerm16 (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbPrinterName).crossCons (((Sexp)new DigitTerm16 (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbaCollectionName).crossCons (((Sexp)new DigitTerm16 (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbaMathName).crossCons (((Sexp)new DigitTerm16 (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbaErrObjectName).crossCons (((Sexp)new ReceiverClosure (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.StdoleFontName).crossCons (((Sexp)new ReceiverClosure (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.StdoleIFontName).crossCons (((Sexp)new ReceiverClosure (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.StdFontName).crossCons (((Sexp)new ReceiverClosure (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.StdoleIFontEventsDispName).crossCons (((Sexp)new ArgumentClosure (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.StdoleIFontDispName).crossCons (((Sexp)new ArgumentClosure (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.FontEventsName).crossCons (((Sexp)new ArgumentClosure (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.PictureName).crossCons (((Sexp)new ArgumentClosure (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.PictureIconName).crossCons (((Sexp)new CarBindingClosureVariant (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.StdPictureName).crossCons (((Sexp)new CarBindingClosureVariant (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.OleColorName).crossCons (((Sexp)new CarBindingClosureVariant (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.StdolePictureDispName).crossCons (((Sexp)new CarBindingClosureVariant (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.StdolePictureName).crossCons (((Sexp)new CarBindingClosure (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.OleTriStateName).crossCons (((Sexp)new CarBindingClosure (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.OleHandleName).crossCons (((Sexp)new CarBindingClosure (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbaVbAppWinStyleName).crossCons (((Sexp)new CarBindingClosure (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbaVbCallTypeName).crossCons (((Sexp)new StreamFormClosureTwo (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbaVbCompareMethodName).crossCons (((Sexp)new StreamFormClosureTwo (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbaVbDateTimeFormatName).crossCons (((Sexp)new StreamFormClosureTwo (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbaVbDayOfWeekName).crossCons (((Sexp)new StreamFormClosureTwo (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbaVbFileAttributeName).crossCons (((Sexp)new StreamFormClosureOne (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbaVbFirstWeekOfYearName).crossCons (((Sexp)new StreamFormClosureOne (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbaVbImeStatusName).crossCons (((Sexp)new StreamFormClosureOne (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbaVbMsgBoxResultName).crossCons (((Sexp)new StreamFormClosureOne (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbaVbMsgBoxStyleName).crossCons (((Sexp)new DigitTerm23 (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbaVbStrConvName).crossCons (((Sexp)new DigitTerm23 (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbaVbTriStateName).crossCons (((Sexp)new DigitTerm23 (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbaVbVarTypeName).crossCons (((Sexp)new DigitTerm23 (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunAlignConstantsName).crossCons (((Sexp)new DigitTerm24 (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunAlignmentConstantsName).crossCons (((Sexp)new DigitTerm24 (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunBorderStyleConstantsName).crossCons (((Sexp)new DigitTerm24 (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunButtonConstantsName).crossCons (((Sexp)new DigitTerm24 (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunCheckBoxConstantsName).crossCons (((Sexp)new SequenceClosure (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunColorConstantsName).crossCons (((Sexp)new SequenceClosure (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunComboBoxConstantsName).crossCons (((Sexp)new SequenceClosure (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunDrawStyleConstantsName).crossCons (((Sexp)new SequenceClosure (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunFormArrangeConstantsName).crossCons (((Sexp)new ProcedureClosure (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunFormBorderStyleConstantsName).crossCons (((Sexp)new ProcedureClosure (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		ConstraintsPartThree (env, globals)
		))))))))))
		))))))))))
		))))))))))
		))))))))))
		))))))))));
	}

	/// <summary>
	/// Supplies the final stretch of the entry list and terminates it. Unlike the two earlier
	/// stretches, it ends in Compound.nil rather than calling a further method, so this is where
	/// the list built by initialize gets its end. It has 48 entries and uses the same env and
	/// globals as the other two parts. Because initialize's argument is built by nested calls, this
	/// method runs last in construction order, after every closure created in initialize and
	/// ConstraintsPartTwo.
	/// </summary>
	public Flowable ConstraintsPartThree (Environment env, Globals globals)
	{
		// The first two entries carry ProcedureClosure indices 2 and 3, continuing the 0 and 1 at
		// the end of ConstraintsPartTwo. From here on the classes again come in runs of four
		// indices, up to ConditionalClosure2, which appears only with 0 and 1 before the
		// terminating Compound.nil. The closing block holds four rows of ten parentheses plus
		// eight, matching the 48 nested crossCons calls in this method. Editing an entry means
		// keeping that count equal to the number of crossCons calls.
		return env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunFormShowConstantsName).crossCons (((Sexp)new ProcedureClosure (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunFormWindowStateConstantsName).crossCons (((Sexp)new ProcedureClosure (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunKeyCodeConstantsName).crossCons (((Sexp)new ConditionalClosureAtom (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunLoadResConstantsName).crossCons (((Sexp)new ConditionalClosureAtom (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunLogEventTypeConstantsName).crossCons (((Sexp)new ConditionalClosureAtom (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunMouseButtonConstantsName).crossCons (((Sexp)new ConditionalClosureAtom (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunMousePointerConstantsName).crossCons (((Sexp)new LoopClosureAtom (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunMultiSelectConstantsName).crossCons (((Sexp)new LoopClosureAtom (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunOleDropEffectConstantsName).crossCons (((Sexp)new LoopClosureAtom (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunPropertyBagName).crossCons (((Sexp)new LoopClosureAtom (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunScrollBarConstantsName).crossCons (((Sexp)new StreamClosureB (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunShiftConstantsName).crossCons (((Sexp)new StreamClosureB (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunStartUpPositionConstantsName).crossCons (((Sexp)new StreamClosureB (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunSystemColorConstantsName).crossCons (((Sexp)new StreamClosureB (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunVariantTypeConstantsName).crossCons (((Sexp)new StreamClosureA (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunZOrderConstantsName).crossCons (((Sexp)new StreamClosureA (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunDataBindingName).crossCons (((Sexp)new StreamClosureA (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunDataObjectName).crossCons (((Sexp)new StreamClosureA (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunRasterOpConstantsName).crossCons (((Sexp)new SequenceAtom (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunPrinterObjectConstantsName).crossCons (((Sexp)new SequenceAtom (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VbrunScaleModeConstantsName).crossCons (((Sexp)new SequenceAtom (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.AmbientPropertiesName).crossCons (((Sexp)new SequenceAtom (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.MsAdodcBofActionEnumName).crossCons (((Sexp)new ConditionalAtom (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.MsAdodcEofActionEnumName).crossCons (((Sexp)new ConditionalAtom (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.MsAdodcOrientationEnumName).crossCons (((Sexp)new ConditionalAtom (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.MsAdodcConnectStringTypeEnumName).crossCons (((Sexp)new ConditionalAtom (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.MsAdodcAdodcErrorEnumName).crossCons (((Sexp)new ConditionalClosure (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.MsAdodcCursorTypeEnumName).crossCons (((Sexp)new ConditionalClosure (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.MsAdodcCursorLocationEnumName).crossCons (((Sexp)new ConditionalClosure (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.MsAdodcCommandTypeEnumName).crossCons (((Sexp)new ConditionalClosure (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.MsBindUpdateModeName).crossCons (((Sexp)new GuardedStepClosure (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.SstabControlName).crossCons (((Sexp)new GuardedStepClosure (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualOpenFileDialogName).crossCons (((Sexp)new GuardedStepClosure (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualSaveFileDialogName).crossCons (((Sexp)new GuardedStepClosure (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualFontDialogName).crossCons (((Sexp)new ApplyStepClosure (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualColorDialogName).crossCons (((Sexp)new ApplyStepClosure (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualPrintDialogName).crossCons (((Sexp)new ApplyStepClosure (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualMenuStripSeparatorName).crossCons (((Sexp)new ApplyStepClosure (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualToolBarCommandButtonName).crossCons (((Sexp)new ChainedClosure (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualToolBarLabelName).crossCons (((Sexp)new ChainedClosure (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualToolBarComboBoxName).crossCons (((Sexp)new ChainedClosure (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualToolBarTextBoxName).crossCons (((Sexp)new ChainedClosure (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualToolBarProgressBarName).crossCons (((Sexp)new FourWayClosure (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.VirtualDictionaryEntryName).crossCons (((Sexp)new FourWayClosure (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.ComctlToolStripDropDownButtonName).crossCons (((Sexp)new FourWayClosure (2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.ComctlToolStripSeparatorName).crossCons (((Sexp)new FourWayClosure (3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.MsDataSrcDataSourceUpperName).crossCons (((Sexp)new ConditionalClosure2 (0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		env.lookupVariable (SymbolRegistry.ListStarSymbol).apply (((Sexp)TypeNameAtoms.QueryUnloadConstantsName).crossCons (((Sexp)new ConditionalClosure2 (1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons (
		(Flowable)Compound.nil
		))))))))))
		))))))))))
		))))))))))
		))))))))))
		))))))));
	}

	/// <summary>
	/// Prepares env for initialize and returns the result of applying the segment procedure to an
	/// empty list. Most statements force Compound.nil. Only three statements change env:
	/// DeffIdentationSymbol is bound to TypeNameAtoms.EmptyStringName, then EvalDepthFirstSymbol is
	/// defined twice, first with DigitTerm01(0) and then with DigitTerm01(1). The value left under
	/// EvalDepthFirstSymbol therefore depends on how defineVariable treats a name that is already
	/// defined. DigitTerm01 indices 0 and 1 are used here, and initialize uses index 3.
	/// </summary>
	public Flowable DefineDomains (Environment env, Globals globals)
	{
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)env.defineVariable (SymbolRegistry.DeffIdentationSymbol, (Flowable)TypeNameAtoms.EmptyStringName)).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)env.defineVariable (SymbolRegistry.EvalDepthFirstSymbol, (Flowable)new DigitTerm01 (0, env, globals))).forceAllSolutions ();
		((Sexp)env.defineVariable (SymbolRegistry.EvalDepthFirstSymbol, (Flowable)new DigitTerm01 (1, env, globals))).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		((Sexp)Compound.nil).forceAllSolutions ();
		// The segment procedure is looked up at call time, so it must already be bound in env when
		// DefineDomains runs. It receives Compound.nil as its argument list, with null and globals
		// in the other two positions, matching the calling shape used for every apply in this
		// class. The Flowable it returns goes back to initialize unevaluated, and initialize
		// forces it immediately. Any work the segment procedure defers therefore runs inside
		// initialize, before the table is built.
		return env.lookupVariable (SymbolRegistry.SegmentSymbol).apply ((Compound)Compound.nil, (Flowable)null, globals);
	}
		#endregion
	}
}
