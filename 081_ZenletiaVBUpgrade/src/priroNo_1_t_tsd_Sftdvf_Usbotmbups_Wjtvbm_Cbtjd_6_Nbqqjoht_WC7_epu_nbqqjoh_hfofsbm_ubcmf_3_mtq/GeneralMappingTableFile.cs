/*
 * Registers a table of control-member mappings in an interpreter environment. initialize first
 * runs DefinePrelude, binds a handler symbol, then builds one entry per key by applying the
 * environment's mapping-entry function to a two-element list of key and handler. Each handler is
 * either a closure object built over env and globals, or the result of applying a mapper function
 * (rename, conversion, picture or method) to a member list. BuildRemainingEntries builds the tail
 * of the same list, which initialize splices after its own entries before handing the whole list,
 * headed by the mapping table, to the add-mappings function. Several member lists are cached in
 * shared slots on VbPropertyNames and reused across entries.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_3_mtq {

    /// <summary>
    /// Marked serializable so the runtime lets instances go through .NET serialization. The class
    /// keeps no state of its own: all three public methods take the environment and globals as
    /// parameters.
    /// </summary>
    [Serializable]
    public class GeneralMappingTableFile : FileBase
    {
		/// <summary>
		/// Runs the whole registration against env and returns the constant 1 whenever it reaches
		/// the end; the result does not reflect how many entries were added. Statement order
		/// matters: the prelude and handler definitions come before any lookup, and every entry is
		/// built before the single add-mappings call at the end.
		/// </summary>
		public int initialize(Environment env, Globals globals)
		{
			// DefinePrelude returns the result of applying the prelude function, and forcing it
			// here completes that call before any symbol is looked up below. Any binding the
			// prelude makes is therefore already in env when the lookups run.
			DefinePrelude(env, globals).forceAllSolutions();
			((Sexp)(env.defineVariable(SymbolRegistry.MappingHandlerSymbol, new ArgumentFlow(3, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(SymbolRegistry.MappingHandlerSymbol, new QueryClosure3(0, env, globals)))).forceAllSolutions();
			// The add-mappings function is looked up once and used only in the last statement,
			// after every entry exists.
			var addMappings = env.lookupVariable(SymbolRegistry.AddMappingsSymbol);
			// The table is not touched by the statements in between. It only becomes the first
			// element of the argument list at the end, so the add-mappings function receives it
			// ahead of all entries.
			var mappingTable = env.lookupVariable(SymbolRegistry.MappingTableSymbol);
			// Entry pattern used throughout: the mapping-entry function is applied to a
			// two-element list built with crossCons. For key K and handler H,
			// K.crossCons(H.crossCons(Compound.nil)) gives (K H). The null second argument and the
			// shared globals are passed unchanged on every apply. Here the handler is a new
			// QueryClosure3 with index 1, separate from the index 0 instance bound to the handler
			// symbol above. The entry function is looked up again for each entry rather than
			// reused from a local.
			var buttonTextImageRelation = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.CommandButtonTextImageRelationKey.crossCons(new QueryClosure3(1, env, globals).crossCons(Compound.nil)), null, globals);
			// Indices 2 and 3 of QueryClosure3 go to the next two keys. Across this file, no class
			// and index pair is constructed twice, including the instances bound with
			// defineVariable.
			var buttonFlatStyle = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.CommandButtonCorrectFlatStyleKey.crossCons(new QueryClosure3(2, env, globals).crossCons(Compound.nil)), null, globals);
			var buttonCancel = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.CommandButtonCancelKey.crossCons(new QueryClosure3(3, env, globals).crossCons(Compound.nil)), null, globals);
			// The handlers switch to LogicClosure with indices 0 to 3 for the Default,
			// DisabledPicture, DownPicture and Style keys. Each closure is built with a small
			// index plus the same env and globals, so all of them see the bindings made earlier in
			// this method.
			var buttonDefault = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.CommandButtonDefaultKey.crossCons(new LogicClosure(0, env, globals).crossCons(Compound.nil)), null, globals);
			var buttonDisabledPicture = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.CommandButtonDisabledPictureKey.crossCons(new LogicClosure(1, env, globals).crossCons(Compound.nil)), null, globals);
			var buttonDownPicture = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.CommandButtonDownPictureKey.crossCons(new LogicClosure(2, env, globals).crossCons(Compound.nil)), null, globals);
			// Mapper pattern: instead of a closure, the handler is the result of applying a mapper
			// function, here the property-rename function, to a member list. The entry function,
			// key, mapper and member list are first held in separate locals. The last line of the
			// group then combines them into (key (mapper member-list)), applying the mapper before
			// the entry function.
			var buttonMaskColorEntry = env.lookupVariable(SymbolRegistry.MappingEntrySymbol);
			var buttonMaskColorKey = VbPropertyNames.CommandButtonMaskColorKey;
			var buttonMaskColorMapper = env.lookupVariable(SymbolRegistry.PropertyRenameSymbol);
			// Member lists are cached in static slots on VbPropertyNames. On first use, the
			// assignment inside ?? builds the one-element list (MaskColorMemberName . nil) and
			// stores it; every later use returns the stored object. This slot is read again by the
			// check box and option button MaskColor entries, so all three share one list instance.
			var buttonMaskColorMembers = VbPropertyNames.ReservedCompound89 ?? (VbPropertyNames.ReservedCompound89 = new Compound(VbPropertyNames.MaskColorMemberName, Compound.nil));
			var buttonMaskColor = buttonMaskColorEntry.apply(buttonMaskColorKey.crossCons(buttonMaskColorMapper.apply(buttonMaskColorMembers, null, globals).crossCons(Compound.nil)), null, globals);
			var buttonPictureEntry = env.lookupVariable(SymbolRegistry.MappingEntrySymbol);
			var buttonPictureKey = VbPropertyNames.CommandButtonPictureKey;
			var buttonPictureMapper = env.lookupVariable(SymbolRegistry.PictureMappingSymbol);
			// The picture mapper receives a four-element list: the image member name twice, then
			// TRUE, then FALSE. The PictureBox and Image picture entries read a different slot
			// whose third element is FALSE. This slot is read only here, so changing its flags
			// affects only the command button entry.
			var buttonPictureMembers = VbPropertyNames.ReservedCompound88 ?? (VbPropertyNames.ReservedCompound88 = new Compound(VbPropertyNames.ImageMemberName, new Compound(VbPropertyNames.ImageMemberName, new Compound(Globals.TRUE, new Compound(Globals.FALSE, Compound.nil)))));
			// The picture mapper is applied first, and its result becomes the handler element of
			// (key handler) for the entry function.
			var buttonPicture = buttonPictureEntry.apply(buttonPictureKey.crossCons(buttonPictureMapper.apply(buttonPictureMembers, null, globals).crossCons(Compound.nil)), null, globals);
			// A LogicClosure with index 3 handles the Style key, between two mapper-built entries.
			var buttonStyle = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.CommandButtonStyleKey.crossCons(new LogicClosure(3, env, globals).crossCons(Compound.nil)), null, globals);
			var buttonUseMaskColorEntry = env.lookupVariable(SymbolRegistry.MappingEntrySymbol);
			var buttonUseMaskColorKey = VbPropertyNames.CommandButtonUseMaskColorKey;
			var buttonUseMaskColorMapper = env.lookupVariable(SymbolRegistry.PropertyRenameSymbol);
			// The UseMaskColor slot is filled here and then reused by the check box and option
			// button UseMaskColor entries.
			var buttonUseMaskColorMembers = VbPropertyNames.ReservedCompound86 ?? (VbPropertyNames.ReservedCompound86 = new Compound(VbPropertyNames.UseMaskColorMemberName, Compound.nil));
			var buttonUseMaskColor = buttonUseMaskColorEntry.apply(buttonUseMaskColorKey.crossCons(buttonUseMaskColorMapper.apply(buttonUseMaskColorMembers, null, globals).crossCons(Compound.nil)), null, globals);
			// PairFlow with indices 0 and 1 ends the command button keys; indices 2 and 3 start
			// the check box keys on the next lines.
			var buttonTextAlign = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.CommandButtonTextAlignKey.crossCons(new PairFlow(0, env, globals).crossCons(Compound.nil)), null, globals);
			var buttonValue = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.CommandButtonValueKey.crossCons(new PairFlow(1, env, globals).crossCons(Compound.nil)), null, globals);
			var checkBoxAlignment = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.CheckBoxAlignmentKey.crossCons(new PairFlow(2, env, globals).crossCons(Compound.nil)), null, globals);
			var checkBoxFlatStyle = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.CheckBoxCorrectFlatStyleKey.crossCons(new PairFlow(3, env, globals).crossCons(Compound.nil)), null, globals);
			var checkBoxDisabledPictureEntry = env.lookupVariable(SymbolRegistry.MappingEntrySymbol);
			var checkBoxDisabledPictureKey = VbPropertyNames.CheckBoxDisabledPictureKey;
			var checkBoxDisabledPictureMapper = env.lookupVariable(SymbolRegistry.PropertyRenameSymbol);
			// The DisabledPicture slot is filled here and the DownPicture slot a few lines below.
			// The option button entries further down read the same two slots, and since these
			// lines run first, the lists stored here are the ones the option button entries get.
			var checkBoxDisabledPictureMembers = VbPropertyNames.ReservedCompound83 ?? (VbPropertyNames.ReservedCompound83 = new Compound(VbPropertyNames.DisabledPictureMemberName, Compound.nil));
			var checkBoxDisabledPicture = checkBoxDisabledPictureEntry.apply(checkBoxDisabledPictureKey.crossCons(checkBoxDisabledPictureMapper.apply(checkBoxDisabledPictureMembers, null, globals).crossCons(Compound.nil)), null, globals);
			var checkBoxDownPictureEntry = env.lookupVariable(SymbolRegistry.MappingEntrySymbol);
			var checkBoxDownPictureKey = VbPropertyNames.CheckBoxDownPictureKey;
			var checkBoxDownPictureMapper = env.lookupVariable(SymbolRegistry.PropertyRenameSymbol);
			var checkBoxDownPictureMembers = VbPropertyNames.ReservedCompound82 ?? (VbPropertyNames.ReservedCompound82 = new Compound(VbPropertyNames.DownPictureMemberName, Compound.nil));
			var checkBoxDownPicture = checkBoxDownPictureEntry.apply(checkBoxDownPictureKey.crossCons(checkBoxDownPictureMapper.apply(checkBoxDownPictureMembers, null, globals).crossCons(Compound.nil)), null, globals);
			var checkBoxMaskColorEntry = env.lookupVariable(SymbolRegistry.MappingEntrySymbol);
			var checkBoxMaskColorKey = VbPropertyNames.CheckBoxMaskColorKey;
			var checkBoxMaskColorMapper = env.lookupVariable(SymbolRegistry.PropertyRenameSymbol);
			// By this point the slot was already filled at the command button entry, so the right
			// side of ?? is not evaluated and no new Compound is made.
			var checkBoxMaskColorMembers = VbPropertyNames.ReservedCompound89 ?? (VbPropertyNames.ReservedCompound89 = new Compound(VbPropertyNames.MaskColorMemberName, Compound.nil));
			var checkBoxMaskColor = checkBoxMaskColorEntry.apply(checkBoxMaskColorKey.crossCons(checkBoxMaskColorMapper.apply(checkBoxMaskColorMembers, null, globals).crossCons(Compound.nil)), null, globals);
			// SequenceClosure indices 0 to 2 cover Picture, Style and Value for the check box.
			// Index 3 goes to the combo box SelLength entry.
			var checkBoxPicture = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.CheckBoxPictureKey.crossCons(new SequenceClosure(0, env, globals).crossCons(Compound.nil)), null, globals);
			var checkBoxStyle = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.CheckBoxStyleKey.crossCons(new SequenceClosure(1, env, globals).crossCons(Compound.nil)), null, globals);
			var checkBoxUseMaskColorEntry = env.lookupVariable(SymbolRegistry.MappingEntrySymbol);
			var checkBoxUseMaskColorKey = VbPropertyNames.CheckBoxUseMaskColorKey;
			var checkBoxUseMaskColorMapper = env.lookupVariable(SymbolRegistry.PropertyRenameSymbol);
			var checkBoxUseMaskColorMembers = VbPropertyNames.ReservedCompound86 ?? (VbPropertyNames.ReservedCompound86 = new Compound(VbPropertyNames.UseMaskColorMemberName, Compound.nil));
			var checkBoxUseMaskColor = checkBoxUseMaskColorEntry.apply(checkBoxUseMaskColorKey.crossCons(checkBoxUseMaskColorMapper.apply(checkBoxUseMaskColorMembers, null, globals).crossCons(Compound.nil)), null, globals);
			var checkBoxValue = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.CheckBoxValueKey.crossCons(new SequenceClosure(2, env, globals).crossCons(Compound.nil)), null, globals);
			var comboBoxLockedEntry = env.lookupVariable(SymbolRegistry.MappingEntrySymbol);
			var comboBoxLockedKey = VbPropertyNames.ComboBoxLockedKey;
			var comboBoxLockedMapper = env.lookupVariable(SymbolRegistry.PropertyRenameSymbol);
			// This slot holds only the Locked member name and is read nowhere else in this file.
			var comboBoxLockedMembers = VbPropertyNames.ReservedCompound78 ?? (VbPropertyNames.ReservedCompound78 = new Compound(VbPropertyNames.LockedMemberName, Compound.nil));
			var comboBoxLocked = comboBoxLockedEntry.apply(comboBoxLockedKey.crossCons(comboBoxLockedMapper.apply(comboBoxLockedMembers, null, globals).crossCons(Compound.nil)), null, globals);
			var comboBoxSelLength = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.ComboBoxSelLengthKey.crossCons(new SequenceClosure(3, env, globals).crossCons(Compound.nil)), null, globals);
			// StreamClosureAtom indices 0 to 3 are split across combo box SelStart and Style and
			// the first two control array keys.
			var comboBoxSelStart = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.ComboBoxSelStartKey.crossCons(new StreamClosureAtom(0, env, globals).crossCons(Compound.nil)), null, globals);
			var comboBoxSelTextEntry = env.lookupVariable(SymbolRegistry.MappingEntrySymbol);
			var comboBoxSelTextKey = VbPropertyNames.ComboBoxSelTextKey;
			// Unlike the rename entries, this entry and the Text entry below use the
			// property-conversion function with only a member name in the list. Later conversion
			// entries add a converter as a second list element.
			var comboBoxSelTextMapper = env.lookupVariable(SymbolRegistry.PropertyConversionSymbol);
			var comboBoxSelTextMembers = VbPropertyNames.ReservedCompound75 ?? (VbPropertyNames.ReservedCompound75 = new Compound(VbPropertyNames.SelectedTextMemberName, Compound.nil));
			var comboBoxSelText = comboBoxSelTextEntry.apply(comboBoxSelTextKey.crossCons(comboBoxSelTextMapper.apply(comboBoxSelTextMembers, null, globals).crossCons(Compound.nil)), null, globals);
			var comboBoxTextEntry = env.lookupVariable(SymbolRegistry.MappingEntrySymbol);
			var comboBoxTextKey = VbPropertyNames.ComboBoxTextKey;
			var comboBoxTextMapper = env.lookupVariable(SymbolRegistry.PropertyConversionSymbol);
			var comboBoxTextMembers = VbPropertyNames.ReservedCompound74 ?? (VbPropertyNames.ReservedCompound74 = new Compound(VbPropertyNames.TextMemberName, Compound.nil));
			var comboBoxText = comboBoxTextEntry.apply(comboBoxTextKey.crossCons(comboBoxTextMapper.apply(comboBoxTextMembers, null, globals).crossCons(Compound.nil)), null, globals);
			var comboBoxStyle = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.ComboBoxStyleKey.crossCons(new StreamClosureAtom(1, env, globals).crossCons(Compound.nil)), null, globals);
			var comboBoxTopIndexEntry = env.lookupVariable(SymbolRegistry.MappingEntrySymbol);
			var comboBoxTopIndexKey = VbPropertyNames.ComboBoxTopIndexKey;
			var comboBoxTopIndexMapper = env.lookupVariable(SymbolRegistry.PropertyRenameSymbol);
			var comboBoxTopIndexMembers = VbPropertyNames.ReservedCompound72 ?? (VbPropertyNames.ReservedCompound72 = new Compound(VbPropertyNames.TopIndexMemberName, Compound.nil));
			// The TopIndex slot is used only by this entry and finishes the combo box group.
			var comboBoxTopIndex = comboBoxTopIndexEntry.apply(comboBoxTopIndexKey.crossCons(comboBoxTopIndexMapper.apply(comboBoxTopIndexMembers, null, globals).crossCons(Compound.nil)), null, globals);
			var controlArrayIndex = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.ControlArrayIndexKey.crossCons(new StreamClosureAtom(2, env, globals).crossCons(Compound.nil)), null, globals);
			var controlArrayCount = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.ControlArrayCountKey.crossCons(new StreamClosureAtom(3, env, globals).crossCons(Compound.nil)), null, globals);
			// FourthFlow indices 0 to 2 serve the Item, LBound and UBound control array keys, and
			// index 3 serves the option button Alignment key on the line after them.
			var controlArrayItem = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.ControlArrayItemKey.crossCons(new FourthFlow(0, env, globals).crossCons(Compound.nil)), null, globals);
			var controlArrayLBound = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.ControlArrayLBoundKey.crossCons(new FourthFlow(1, env, globals).crossCons(Compound.nil)), null, globals);
			var controlArrayUBound = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.ControlArrayUBoundKey.crossCons(new FourthFlow(2, env, globals).crossCons(Compound.nil)), null, globals);
			var optionButtonAlignment = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.OptionButtonAlignmentKey.crossCons(new FourthFlow(3, env, globals).crossCons(Compound.nil)), null, globals);
			// QueryClosure with indices 0 to 3 is shared between option button FlatStyle and Style
			// and the PictureBox1 Picture and PictureBox AutoSize keys.
			var optionButtonFlatStyle = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.OptionButtonCorrectFlatStyleKey.crossCons(new QueryClosure(0, env, globals).crossCons(Compound.nil)), null, globals);
			var optionButtonDisabledPictureEntry = env.lookupVariable(SymbolRegistry.MappingEntrySymbol);
			var optionButtonDisabledPictureKey = VbPropertyNames.OptionButtonDisabledPictureKey;
			var optionButtonDisabledPictureMapper = env.lookupVariable(SymbolRegistry.PropertyRenameSymbol);
			var optionButtonDisabledPictureMembers = VbPropertyNames.ReservedCompound83 ?? (VbPropertyNames.ReservedCompound83 = new Compound(VbPropertyNames.DisabledPictureMemberName, Compound.nil));
			var optionButtonDisabledPicture = optionButtonDisabledPictureEntry.apply(optionButtonDisabledPictureKey.crossCons(optionButtonDisabledPictureMapper.apply(optionButtonDisabledPictureMembers, null, globals).crossCons(Compound.nil)), null, globals);
			var optionButtonDownPictureEntry = env.lookupVariable(SymbolRegistry.MappingEntrySymbol);
			var optionButtonDownPictureKey = VbPropertyNames.OptionButtonDownPictureKey;
			var optionButtonDownPictureMapper = env.lookupVariable(SymbolRegistry.PropertyRenameSymbol);
			var optionButtonDownPictureMembers = VbPropertyNames.ReservedCompound82 ?? (VbPropertyNames.ReservedCompound82 = new Compound(VbPropertyNames.DownPictureMemberName, Compound.nil));
			var optionButtonDownPicture = optionButtonDownPictureEntry.apply(optionButtonDownPictureKey.crossCons(optionButtonDownPictureMapper.apply(optionButtonDownPictureMembers, null, globals).crossCons(Compound.nil)), null, globals);
			var optionButtonMaskColorEntry = env.lookupVariable(SymbolRegistry.MappingEntrySymbol);
			var optionButtonMaskColorKey = VbPropertyNames.OptionButtonMaskColorKey;
			var optionButtonMaskColorMapper = env.lookupVariable(SymbolRegistry.PropertyRenameSymbol);
			// This is the third read of the MaskColor slot, after the command button and check box
			// entries.
			var optionButtonMaskColorMembers = VbPropertyNames.ReservedCompound89 ?? (VbPropertyNames.ReservedCompound89 = new Compound(VbPropertyNames.MaskColorMemberName, Compound.nil));
			var optionButtonMaskColor = optionButtonMaskColorEntry.apply(optionButtonMaskColorKey.crossCons(optionButtonMaskColorMapper.apply(optionButtonMaskColorMembers, null, globals).crossCons(Compound.nil)), null, globals);
			var optionButtonUseMaskColorEntry = env.lookupVariable(SymbolRegistry.MappingEntrySymbol);
			var optionButtonUseMaskColorKey = VbPropertyNames.OptionButtonUseMaskColorKey;
			var optionButtonUseMaskColorMapper = env.lookupVariable(SymbolRegistry.PropertyRenameSymbol);
			var optionButtonUseMaskColorMembers = VbPropertyNames.ReservedCompound86 ?? (VbPropertyNames.ReservedCompound86 = new Compound(VbPropertyNames.UseMaskColorMemberName, Compound.nil));
			var optionButtonUseMaskColor = optionButtonUseMaskColorEntry.apply(optionButtonUseMaskColorKey.crossCons(optionButtonUseMaskColorMapper.apply(optionButtonUseMaskColorMembers, null, globals).crossCons(Compound.nil)), null, globals);
			var optionButtonStyle = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.OptionButtonStyleKey.crossCons(new QueryClosure(1, env, globals).crossCons(Compound.nil)), null, globals);
			// Built in one expression. The boolean-conversion function is applied to an empty
			// argument list, and its result becomes the second element of (CheckedMemberName
			// converter). The property-conversion function turns that list into the handler, and
			// the entry becomes (key handler). C# evaluates receivers before arguments, so the
			// three lookups happen first in the order entry, conversion, boolean. The applies then
			// run from the innermost outward: boolean, conversion, entry.
			var optionButtonValue = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.OptionButtonValueKey.crossCons(env.lookupVariable(SymbolRegistry.PropertyConversionSymbol).apply(VbPropertyNames.CheckedMemberName.crossCons(env.lookupVariable(SymbolRegistry.BooleanConversionSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			var pictureBox1AutoSizeEntry = env.lookupVariable(SymbolRegistry.MappingEntrySymbol);
			var pictureBox1AutoSizeKey = VbPropertyNames.PictureBox1AutoSizeKey;
			var pictureBox1AutoSizeMapper = env.lookupVariable(SymbolRegistry.PropertyRenameSymbol);
			// PictureBox1 keys are separate from the PictureBox keys below, even though both use
			// AutoSize. Each key gets its own entry and its own handler form: a rename mapper here
			// and a QueryClosure below.
			var pictureBox1AutoSizeMembers = VbPropertyNames.ReservedCompound67 ?? (VbPropertyNames.ReservedCompound67 = new Compound(VbPropertyNames.AutoSizeMemberName, Compound.nil));
			var pictureBox1AutoSize = pictureBox1AutoSizeEntry.apply(pictureBox1AutoSizeKey.crossCons(pictureBox1AutoSizeMapper.apply(pictureBox1AutoSizeMembers, null, globals).crossCons(Compound.nil)), null, globals);
			var pictureBox1Picture = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.PictureBox1PictureKey.crossCons(new QueryClosure(2, env, globals).crossCons(Compound.nil)), null, globals);
			var pictureBoxAutoSize = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.PictureBoxAutoSizeKey.crossCons(new QueryClosure(3, env, globals).crossCons(Compound.nil)), null, globals);
			// AmbClosure indices 0 and 1 go to Align and Hdc here; BuildRemainingEntries uses
			// indices 2 and 3.
			var pictureBoxAlign = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.PictureBoxAlignKey.crossCons(new AmbClosure(0, env, globals).crossCons(Compound.nil)), null, globals);
			var pictureBoxHdc = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.PictureBoxHdcKey.crossCons(new AmbClosure(1, env, globals).crossCons(Compound.nil)), null, globals);
			var pictureBoxScaleModeEntry = env.lookupVariable(SymbolRegistry.MappingEntrySymbol);
			var pictureBoxScaleModeKey = VbPropertyNames.PictureBoxScaleModeKey;
			var pictureBoxScaleModeMapper = env.lookupVariable(SymbolRegistry.PropertyRenameSymbol);
			// This is the first fill of the ScaleMode slot. BuildRemainingEntries reads the same
			// slot for its own ScaleMode entry, so both entries hold the same list instance.
			var pictureBoxScaleModeMembers = VbPropertyNames.ReservedCompound61 ?? (VbPropertyNames.ReservedCompound61 = new Compound(VbPropertyNames.ScaleModeMemberName, Compound.nil));
			var pictureBoxScaleMode = pictureBoxScaleModeEntry.apply(pictureBoxScaleModeKey.crossCons(pictureBoxScaleModeMapper.apply(pictureBoxScaleModeMembers, null, globals).crossCons(Compound.nil)), null, globals);
			var pictureBoxPictureEntry = env.lookupVariable(SymbolRegistry.MappingEntrySymbol);
			var pictureBoxPictureKey = VbPropertyNames.PictureBoxPictureKey;
			var pictureBoxPictureMapper = env.lookupVariable(SymbolRegistry.PictureMappingSymbol);
			// This is the first fill of the slot with (Image Image FALSE FALSE). The Image
			// control's picture entry in BuildRemainingEntries reads the same slot. Because that
			// method runs only inside the final statement below, it receives the list stored here
			// when initialize is the caller.
			var pictureBoxPictureMembers = VbPropertyNames.ReservedCompound60 ?? (VbPropertyNames.ReservedCompound60 = new Compound(VbPropertyNames.ImageMemberName, new Compound(VbPropertyNames.ImageMemberName, new Compound(Globals.FALSE, new Compound(Globals.FALSE, Compound.nil)))));
			var pictureBoxPicture = pictureBoxPictureEntry.apply(pictureBoxPictureKey.crossCons(pictureBoxPictureMapper.apply(pictureBoxPictureMembers, null, globals).crossCons(Compound.nil)), null, globals);
			// Only the entry function, key, mapper and member list are fetched here. The Point
			// entry itself is created inside the final expression, just before
			// BuildRemainingEntries is called.
			var pictureBoxPointEntry = env.lookupVariable(SymbolRegistry.MappingEntrySymbol);
			var pictureBoxPointKey = VbPropertyNames.PictureBoxPointKey;
			var pictureBoxPointMapper = env.lookupVariable(SymbolRegistry.PropertyRenameSymbol);
			var pictureBoxPointMembers = VbPropertyNames.ReservedCompound59 ?? (VbPropertyNames.ReservedCompound59 = new Compound(VbPropertyNames.PointMemberName, Compound.nil));
			// Builds one list, the table followed by every entry, and passes it as the argument
			// list of the add-mappings function. Each crossCons receiver is evaluated before its
			// argument, so the innermost work runs first: the Point entry is applied, then
			// BuildRemainingEntries builds its entries and returns its nil-terminated list, then
			// the conses are made from the inside out. With table T, first entry E1 and tail R,
			// the result reads T, E1, and so on up to the Point entry, followed by every element
			// of R. The add-mappings result is then forced.
			addMappings.apply(mappingTable.crossCons(buttonTextImageRelation.crossCons(buttonFlatStyle.crossCons(buttonCancel.crossCons(buttonDefault.crossCons(buttonDisabledPicture.crossCons(buttonDownPicture.crossCons(buttonMaskColor.crossCons(buttonPicture.crossCons(buttonStyle.crossCons(buttonUseMaskColor.crossCons(buttonTextAlign.crossCons(buttonValue.crossCons(checkBoxAlignment.crossCons(checkBoxFlatStyle.crossCons(checkBoxDisabledPicture.crossCons(checkBoxDownPicture.crossCons(checkBoxMaskColor.crossCons(checkBoxPicture.crossCons(checkBoxStyle.crossCons(checkBoxUseMaskColor.crossCons(checkBoxValue.crossCons(comboBoxLocked.crossCons(comboBoxSelLength.crossCons(comboBoxSelStart.crossCons(comboBoxSelText.crossCons(comboBoxText.crossCons(comboBoxStyle.crossCons(comboBoxTopIndex.crossCons(controlArrayIndex.crossCons(controlArrayCount.crossCons(controlArrayItem.crossCons(controlArrayLBound.crossCons(controlArrayUBound.crossCons(optionButtonAlignment.crossCons(optionButtonFlatStyle.crossCons(optionButtonDisabledPicture.crossCons(optionButtonDownPicture.crossCons(optionButtonMaskColor.crossCons(optionButtonUseMaskColor.crossCons(optionButtonStyle.crossCons(optionButtonValue.crossCons(pictureBox1AutoSize.crossCons(pictureBox1Picture.crossCons(pictureBoxAutoSize.crossCons(pictureBoxAlign.crossCons(pictureBoxHdc.crossCons(pictureBoxScaleMode.crossCons(pictureBoxPicture.crossCons(pictureBoxPointEntry.apply(pictureBoxPointKey.crossCons(pictureBoxPointMapper.apply(pictureBoxPointMembers, null, globals).crossCons(Compound.nil)), null, globals).crossCons(BuildRemainingEntries(env, globals))))))))))))))))))))))))))))))))))))))))))))))))))), null, globals).forceAllSolutions();
			// No status other than 1 is returned; a failing step can only surface as an exception
			// from one of the calls above.
			return 1;
		}

		/// <summary>
		/// Builds the remaining entries with the same closure and mapper patterns as initialize and
		/// returns them as a list ending in Compound.nil, ready to be consed onto. It reads symbols
		/// from env and cached member lists from VbPropertyNames, but defines nothing and calls no
		/// add function, so calling it on its own registers nothing. When called from initialize,
		/// it runs after DefinePrelude and after every entry built there.
		/// </summary>
		public Flowable BuildRemainingEntries(Environment env, Globals globals)
		{
			var pictureBoxHeightEntry = env.lookupVariable(SymbolRegistry.MappingEntrySymbol);
			var pictureBoxHeightKey = VbPropertyNames.PictureBoxHeigthKey;
			var pictureBoxHeightMapper = env.lookupVariable(SymbolRegistry.PropertyRenameSymbol);
			// Each slot is filled on the first call and reused afterwards, so repeated calls build
			// no new member list for a slot that is already set.
			var pictureBoxHeightMembers = VbPropertyNames.ReservedCompound58 ?? (VbPropertyNames.ReservedCompound58 = new Compound(VbPropertyNames.HeigthMemberName, Compound.nil));
			var pictureBoxHeight = pictureBoxHeightEntry.apply(pictureBoxHeightKey.crossCons(pictureBoxHeightMapper.apply(pictureBoxHeightMembers, null, globals).crossCons(Compound.nil)), null, globals);
			// AmbClosure indices 2 and 3 continue from the indices 0 and 1 used for Align and Hdc
			// in initialize.
			var pictureBoxPSet = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.PictureBoxPSetKey.crossCons(new AmbClosure(2, env, globals).crossCons(Compound.nil)), null, globals);
			var pictureBoxCircle = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.PictureBoxCircleKey.crossCons(new AmbClosure(3, env, globals).crossCons(Compound.nil)), null, globals);
			var pictureBoxScaleEntry = env.lookupVariable(SymbolRegistry.MappingEntrySymbol);
			var pictureBoxScaleKey = VbPropertyNames.PictureBoxScaleKey;
			var pictureBoxScaleMapper = env.lookupVariable(SymbolRegistry.PropertyRenameSymbol);
			var pictureBoxScaleMembers = VbPropertyNames.ReservedCompound48 ?? (VbPropertyNames.ReservedCompound48 = new Compound(VbPropertyNames.ScaleMemberName, Compound.nil));
			var pictureBoxScale = pictureBoxScaleEntry.apply(pictureBoxScaleKey.crossCons(pictureBoxScaleMapper.apply(pictureBoxScaleMembers, null, globals).crossCons(Compound.nil)), null, globals);
			// ExpansionClosure indices 0 to 3 cover ScaleX, ScaleY, Cls and CurrentX in that
			// order.
			var pictureBoxScaleX = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.PictureBoxScaleXKey.crossCons(new ExpansionClosure(0, env, globals).crossCons(Compound.nil)), null, globals);
			var pictureBoxScaleY = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.PictureBoxScaleYKey.crossCons(new ExpansionClosure(1, env, globals).crossCons(Compound.nil)), null, globals);
			var pictureBoxCls = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.PictureBoxClsKey.crossCons(new ExpansionClosure(2, env, globals).crossCons(Compound.nil)), null, globals);
			var pictureBoxCurrentX = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.PictureBoxCurrentXKey.crossCons(new ExpansionClosure(3, env, globals).crossCons(Compound.nil)), null, globals);
			var pictureBoxFillColorEntry = env.lookupVariable(SymbolRegistry.MappingEntrySymbol);
			var pictureBoxFillColorKey = VbPropertyNames.PictureBoxFillColorKey;
			var pictureBoxFillColorMapper = env.lookupVariable(SymbolRegistry.PropertyRenameSymbol);
			// The FillColor, FillStyle, ForeColor, RightToLeft and DrawWidth entries below each
			// fill their own slot with a one-element member list and are read nowhere else in this
			// file.
			var pictureBoxFillColorMembers = VbPropertyNames.ReservedCompound46 ?? (VbPropertyNames.ReservedCompound46 = new Compound(VbPropertyNames.FillColorMemberName, Compound.nil));
			var pictureBoxFillColor = pictureBoxFillColorEntry.apply(pictureBoxFillColorKey.crossCons(pictureBoxFillColorMapper.apply(pictureBoxFillColorMembers, null, globals).crossCons(Compound.nil)), null, globals);
			var pictureBoxFillStyleEntry = env.lookupVariable(SymbolRegistry.MappingEntrySymbol);
			var pictureBoxFillStyleKey = VbPropertyNames.PictureBoxFillStyleKey;
			var pictureBoxFillStyleMapper = env.lookupVariable(SymbolRegistry.PropertyRenameSymbol);
			var pictureBoxFillStyleMembers = VbPropertyNames.ReservedCompound45 ?? (VbPropertyNames.ReservedCompound45 = new Compound(VbPropertyNames.FillStyleMemberName, Compound.nil));
			var pictureBoxFillStyle = pictureBoxFillStyleEntry.apply(pictureBoxFillStyleKey.crossCons(pictureBoxFillStyleMapper.apply(pictureBoxFillStyleMembers, null, globals).crossCons(Compound.nil)), null, globals);
			var pictureBoxForeColorEntry = env.lookupVariable(SymbolRegistry.MappingEntrySymbol);
			var pictureBoxForeColorKey = VbPropertyNames.PictureBoxForeColorKey;
			var pictureBoxForeColorMapper = env.lookupVariable(SymbolRegistry.PropertyRenameSymbol);
			var pictureBoxForeColorMembers = VbPropertyNames.ReservedCompound44 ?? (VbPropertyNames.ReservedCompound44 = new Compound(VbPropertyNames.ForeColorMemberName, Compound.nil));
			var pictureBoxForeColor = pictureBoxForeColorEntry.apply(pictureBoxForeColorKey.crossCons(pictureBoxForeColorMapper.apply(pictureBoxForeColorMembers, null, globals).crossCons(Compound.nil)), null, globals);
			var pictureBoxRightToLeftEntry = env.lookupVariable(SymbolRegistry.MappingEntrySymbol);
			var pictureBoxRightToLeftKey = VbPropertyNames.PictureBoxRightToLeftKey;
			var pictureBoxRightToLeftMapper = env.lookupVariable(SymbolRegistry.PropertyRenameSymbol);
			var pictureBoxRightToLeftMembers = VbPropertyNames.ReservedCompound43 ?? (VbPropertyNames.ReservedCompound43 = new Compound(VbPropertyNames.RightToLeftMemberName, Compound.nil));
			var pictureBoxRightToLeft = pictureBoxRightToLeftEntry.apply(pictureBoxRightToLeftKey.crossCons(pictureBoxRightToLeftMapper.apply(pictureBoxRightToLeftMembers, null, globals).crossCons(Compound.nil)), null, globals);
			var pictureBoxScaleModeEntry = env.lookupVariable(SymbolRegistry.MappingEntrySymbol);
			var pictureBoxScaleModeKey = VbPropertyNames.PictureBoxScaleModeKey;
			var pictureBoxScaleModeMapper = env.lookupVariable(SymbolRegistry.PropertyRenameSymbol);
			// Reads the ScaleMode slot, which initialize's ScaleMode entry has already filled when
			// this method runs from there, so both entries hold the same member list instance.
			var pictureBoxScaleModeMembers = VbPropertyNames.ReservedCompound61 ?? (VbPropertyNames.ReservedCompound61 = new Compound(VbPropertyNames.ScaleModeMemberName, Compound.nil));
			var pictureBoxScaleMode = pictureBoxScaleModeEntry.apply(pictureBoxScaleModeKey.crossCons(pictureBoxScaleModeMapper.apply(pictureBoxScaleModeMembers, null, globals).crossCons(Compound.nil)), null, globals);
			var pictureBoxDrawWidthEntry = env.lookupVariable(SymbolRegistry.MappingEntrySymbol);
			var pictureBoxDrawWidthKey = VbPropertyNames.PictureBoxDrawWidthKey;
			var pictureBoxDrawWidthMapper = env.lookupVariable(SymbolRegistry.PropertyRenameSymbol);
			var pictureBoxDrawWidthMembers = VbPropertyNames.ReservedCompound42 ?? (VbPropertyNames.ReservedCompound42 = new Compound(VbPropertyNames.DrawWidthMemberName, Compound.nil));
			var pictureBoxDrawWidth = pictureBoxDrawWidthEntry.apply(pictureBoxDrawWidthKey.crossCons(pictureBoxDrawWidthMapper.apply(pictureBoxDrawWidthMembers, null, globals).crossCons(Compound.nil)), null, globals);
			// RelationClosure is built with indices 0, 1 and 4, and SpecialFormClosure with 0 and
			// 3. The index values are not consecutive, so an index does not give an entry's
			// position in the list.
			var pictureHeight = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.PictureHeightKey.crossCons(new RelationClosure(0, env, globals).crossCons(Compound.nil)), null, globals);
			var pictureHpal = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.PictureHpalKey.crossCons(new RelationClosure(1, env, globals).crossCons(Compound.nil)), null, globals);
			var pictureRender = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.PictureRenderKey.crossCons(new RelationClosure(4, env, globals).crossCons(Compound.nil)), null, globals);
			var pictureType = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.PictureTypeKey.crossCons(new SpecialFormClosure(0, env, globals).crossCons(Compound.nil)), null, globals);
			var pictureWidth = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.PictureWidthKey.crossCons(new SpecialFormClosure(3, env, globals).crossCons(Compound.nil)), null, globals);
			// QueryClosure4 indices 0 to 3 are spread over HWnd, Alignment, MaxLength and
			// MousePointer, with mapper-built entries between them.
			var textBoxHWnd = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.TextBoxHWndKey.crossCons(new QueryClosure4(0, env, globals).crossCons(Compound.nil)), null, globals);
			var textBoxAddItemEntry = env.lookupVariable(SymbolRegistry.MappingEntrySymbol);
			var textBoxAddItemKey = VbPropertyNames.TextBoxAddItemKey;
			// Method keys use a different mapper: the method-mapping function with the AddItem
			// member list here, and the method-rename function for Refresh further down. The
			// resulting entry still has the (key handler) shape.
			var textBoxAddItemMapper = env.lookupVariable(SymbolRegistry.MethodMappingSymbol);
			var textBoxAddItemMembers = VbPropertyNames.ReservedCompound25 ?? (VbPropertyNames.ReservedCompound25 = new Compound(VbPropertyNames.AddItemMemberName, Compound.nil));
			var textBoxAddItem = textBoxAddItemEntry.apply(textBoxAddItemKey.crossCons(textBoxAddItemMapper.apply(textBoxAddItemMembers, null, globals).crossCons(Compound.nil)), null, globals);
			// Conversion with an explicit converter: the string-conversion function, applied to no
			// arguments, supplies the second element of (TextMemberName converter). The same
			// three-level build appears for Multiline and Locked with the boolean converter, for
			// SelLength and SelStart with the integer converter, and for SelText with the string
			// converter.
			var textBoxText = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.TextBoxTextKey.crossCons(env.lookupVariable(SymbolRegistry.PropertyConversionSymbol).apply(VbPropertyNames.TextMemberName.crossCons(env.lookupVariable(SymbolRegistry.StringConversionSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			var textBoxAcceptsReturnEntry = env.lookupVariable(SymbolRegistry.MappingEntrySymbol);
			var textBoxAcceptsReturnKey = VbPropertyNames.TextBoxAcceptsReturnKey;
			var textBoxAcceptsReturnMapper = env.lookupVariable(SymbolRegistry.PropertyConversionSymbol);
			// Conversion without a converter, as in the combo box SelText and Text entries: the
			// list holds only the member name.
			var textBoxAcceptsReturnMembers = VbPropertyNames.ReservedCompound24 ?? (VbPropertyNames.ReservedCompound24 = new Compound(VbPropertyNames.AcceptsReturnMemberName, Compound.nil));
			var textBoxAcceptsReturn = textBoxAcceptsReturnEntry.apply(textBoxAcceptsReturnKey.crossCons(textBoxAcceptsReturnMapper.apply(textBoxAcceptsReturnMembers, null, globals).crossCons(Compound.nil)), null, globals);
			var textBoxAlignment = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.TextBoxAlignmentKey.crossCons(new QueryClosure4(1, env, globals).crossCons(Compound.nil)), null, globals);
			var textBoxHideSelectionEntry = env.lookupVariable(SymbolRegistry.MappingEntrySymbol);
			var textBoxHideSelectionKey = VbPropertyNames.TextBoxHideSelectionKey;
			var textBoxHideSelectionMapper = env.lookupVariable(SymbolRegistry.PropertyConversionSymbol);
			var textBoxHideSelectionMembers = VbPropertyNames.ReservedCompound21 ?? (VbPropertyNames.ReservedCompound21 = new Compound(VbPropertyNames.HideSelectionMemberName, Compound.nil));
			var textBoxHideSelection = textBoxHideSelectionEntry.apply(textBoxHideSelectionKey.crossCons(textBoxHideSelectionMapper.apply(textBoxHideSelectionMembers, null, globals).crossCons(Compound.nil)), null, globals);
			var textBoxMaxLength = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.TextBoxMaxlengthKey.crossCons(new QueryClosure4(2, env, globals).crossCons(Compound.nil)), null, globals);
			var textBoxMousePointer = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.TextBoxMousePointerKey.crossCons(new QueryClosure4(3, env, globals).crossCons(Compound.nil)), null, globals);
			var textBoxMultiline = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.TextBoxMultilineKey.crossCons(env.lookupVariable(SymbolRegistry.PropertyConversionSymbol).apply(VbPropertyNames.MultilineMemberName.crossCons(env.lookupVariable(SymbolRegistry.BooleanConversionSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			// The Locked key is paired with ReadOnlyMemberName, so the list given to the
			// conversion function is (ReadOnlyMemberName converter) rather than a member named
			// after the key.
			var textBoxLocked = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.TextBoxLockedKey.crossCons(env.lookupVariable(SymbolRegistry.PropertyConversionSymbol).apply(VbPropertyNames.ReadOnlyMemberName.crossCons(env.lookupVariable(SymbolRegistry.BooleanConversionSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			// QueryClosure5 indices 0 to 3 go to PasswordChar, ScrollBars, WordWrap and the text
			// box BorderStyle.
			var textBoxPasswordChar = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.TextBoxPasswordCharKey.crossCons(new QueryClosure5(0, env, globals).crossCons(Compound.nil)), null, globals);
			var textBoxRefreshEntry = env.lookupVariable(SymbolRegistry.MappingEntrySymbol);
			var textBoxRefreshKey = VbPropertyNames.TextBoxRefreshKey;
			var textBoxRefreshMapper = env.lookupVariable(SymbolRegistry.MethodRenameSymbol);
			// This slot holds the Refresh member name and is read nowhere else in this file, so
			// only this entry depends on its content.
			var textBoxRefreshMembers = VbPropertyNames.ReservedCompound47 ?? (VbPropertyNames.ReservedCompound47 = new Compound(VbPropertyNames.RefreshMemberName, Compound.nil));
			var textBoxRefresh = textBoxRefreshEntry.apply(textBoxRefreshKey.crossCons(textBoxRefreshMapper.apply(textBoxRefreshMembers, null, globals).crossCons(Compound.nil)), null, globals);
			var textBoxScrollBars = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.TextBoxScrollBarsKey.crossCons(new QueryClosure5(1, env, globals).crossCons(Compound.nil)), null, globals);
			// SelLength and SelStart share the integer converter pattern but build separate
			// converter objects, because each line applies the integer-conversion function anew.
			var textBoxSelLength = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.TextBoxSelLengthKey.crossCons(env.lookupVariable(SymbolRegistry.PropertyConversionSymbol).apply(VbPropertyNames.SelectionLengthMemberName.crossCons(env.lookupVariable(SymbolRegistry.IntegerConversionSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			var textBoxSelStart = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.TextBoxSelStartKey.crossCons(env.lookupVariable(SymbolRegistry.PropertyConversionSymbol).apply(VbPropertyNames.SelectionStartMemberName.crossCons(env.lookupVariable(SymbolRegistry.IntegerConversionSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			var textBoxSelText = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.TextBoxSelTextKey.crossCons(env.lookupVariable(SymbolRegistry.PropertyConversionSymbol).apply(VbPropertyNames.SelectedTextMemberName.crossCons(env.lookupVariable(SymbolRegistry.StringConversionSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			var textBoxWordWrap = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.TextBoxWordWrapKey.crossCons(new QueryClosure5(2, env, globals).crossCons(Compound.nil)), null, globals);
			var textBoxBorderStyle = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.TextBoxBorderStyleKey.crossCons(new QueryClosure5(3, env, globals).crossCons(Compound.nil)), null, globals);
			// QueryClosure2 indices 0 to 3 give each BorderStyle key for PictureBox, Image, Label
			// and Frame its own handler instance.
			var pictureBoxBorderStyle = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.PictureBoxBorderStyleKey.crossCons(new QueryClosure2(0, env, globals).crossCons(Compound.nil)), null, globals);
			var imageBorderStyle = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.ImageBorderStyleKey.crossCons(new QueryClosure2(1, env, globals).crossCons(Compound.nil)), null, globals);
			var labelBorderStyle = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.LabelBorderStyleKey.crossCons(new QueryClosure2(2, env, globals).crossCons(Compound.nil)), null, globals);
			var frameBorderStyle = env.lookupVariable(SymbolRegistry.MappingEntrySymbol).apply(VbPropertyNames.FrameX2BorderStyleKey.crossCons(new QueryClosure2(3, env, globals).crossCons(Compound.nil)), null, globals);
			// As with initialize's Point entry, only the parts are fetched here. The entry is
			// applied inside the return expression and becomes the last element before
			// Compound.nil.
			var imagePictureEntry = env.lookupVariable(SymbolRegistry.MappingEntrySymbol);
			var imagePictureKey = VbPropertyNames.ImagePictureKey;
			var imagePictureMapper = env.lookupVariable(SymbolRegistry.PictureMappingSymbol);
			// Reads the slot first filled at initialize's PictureBox picture entry. If this method
			// runs before that slot is set, this line stores its own list, which has the same
			// content: (Image Image FALSE FALSE).
			var imagePictureMembers = VbPropertyNames.ReservedCompound60 ?? (VbPropertyNames.ReservedCompound60 = new Compound(VbPropertyNames.ImageMemberName, new Compound(VbPropertyNames.ImageMemberName, new Compound(Globals.FALSE, new Compound(Globals.FALSE, Compound.nil)))));
			// Returns the entries in source order, from the Height entry to the Image picture
			// entry, terminated by Compound.nil. All receivers are entries that already exist, so
			// the only apply left to run here is the Image picture entry, which is evaluated
			// before any of the conses are made.
			return pictureBoxHeight.crossCons(pictureBoxPSet.crossCons(pictureBoxCircle.crossCons(pictureBoxScale.crossCons(pictureBoxScaleX.crossCons(pictureBoxScaleY.crossCons(pictureBoxCls.crossCons(pictureBoxCurrentX.crossCons(pictureBoxFillColor.crossCons(pictureBoxFillStyle.crossCons(pictureBoxForeColor.crossCons(pictureBoxRightToLeft.crossCons(pictureBoxScaleMode.crossCons(pictureBoxDrawWidth.crossCons(pictureHeight.crossCons(pictureHpal.crossCons(pictureRender.crossCons(pictureType.crossCons(pictureWidth.crossCons(textBoxHWnd.crossCons(textBoxAddItem.crossCons(textBoxText.crossCons(textBoxAcceptsReturn.crossCons(textBoxAlignment.crossCons(textBoxHideSelection.crossCons(textBoxMaxLength.crossCons(textBoxMousePointer.crossCons(textBoxMultiline.crossCons(textBoxLocked.crossCons(textBoxPasswordChar.crossCons(textBoxRefresh.crossCons(textBoxScrollBars.crossCons(textBoxSelLength.crossCons(textBoxSelStart.crossCons(textBoxSelText.crossCons(textBoxWordWrap.crossCons(textBoxBorderStyle.crossCons(pictureBoxBorderStyle.crossCons(imageBorderStyle.crossCons(labelBorderStyle.crossCons(frameBorderStyle.crossCons(imagePictureEntry.apply(imagePictureKey.crossCons(imagePictureMapper.apply(imagePictureMembers, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))))))))))))))))))))))))))))))))))))))))));
		}

		/// <summary>
		/// Defines the empty-string value and two helper bindings in env. It then applies the
		/// function bound to the prelude symbol with an empty argument list and returns that result
		/// unforced; initialize calls forceAllSolutions on it. The forceAllSolutions calls on
		/// Compound.nil take nothing from env or globals and run in sequence around the
		/// definitions.
		/// </summary>
		public Flowable DefinePrelude(Environment env, Globals globals)
		{
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			((Sexp)env.defineVariable(SymbolRegistry.EmptyStringSymbol, VbPropertyNames.EmptyStringValue)).forceAllSolutions();
			// The next two lines define the helper symbol twice, with ArgumentFlow indices 0 and
			// 1, so the index 1 binding is made last. Each result is cast to Sexp, which throws
			// InvalidCastException if defineVariable returns any other type.
			Compound.nil.forceAllSolutions();
			((Sexp)env.defineVariable(SymbolRegistry.HelperFunctionSymbol, new ArgumentFlow(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolRegistry.HelperFunctionSymbol, new ArgumentFlow(1, env, globals))).forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			// Passing Compound.nil as the argument list calls the prelude function with no
			// arguments. The returned Flowable goes back to initialize, where forcing it completes
			// the prelude before any lookup.
			return env.lookupVariable(SymbolRegistry.PreludeSymbol).apply(Compound.nil, null, globals);
		}
    }
}
