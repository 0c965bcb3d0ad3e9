/*
 * Recognizes whether an s-expression is one of a fixed set of control-kind constants, or a string
 * atom that begins with one of two fixed character sequences, and reports each way it matches as a
 * stream of binding frames. smatch starts from an empty frame and enters MatchControl, which tries
 * twelve alternatives as a chain. Each step runs one matcher and interleaves its result with a
 * GenericPromise whose label names the next step; call maps those labels back to the matchers, and
 * the chain ends at MatchData. Every matcher receives the same expression, frame, environment and
 * globals, packed into a four-slot state array. A constant match returns the incoming frame
 * unchanged, the two string matchers extend it with a binding of RestSymbol to the characters
 * after the matched prefix, and a failed alternative contributes the empty stream, so nothing
 * matching gives an empty result.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq
{
	using System;
	/// <summary>
	/// A Property whose matching entry point is smatch; the constructor also registers the new
	/// instance in the environment it is given.
	/// </summary>
	[System.Serializable()]
	public class StandardLibrary : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		/// <summary>
		/// Entry point of the alternation. Only the first alternative runs directly here; the other
		/// eleven are reached through the labelled promise, so the order is MatchCommandButton,
		/// then labels 10 down to 0 in call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchControl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 // The same frame reference goes to the first matcher and is captured in the promise
			 // state for every later one, so each alternative starts from the frame smatch
			 // created.
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame ccframe = cframe;
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable _result = null;
			 _result = MatchCommandButton(exp,ccframe,env,globals);
			 // The state array order exp, frame, env, globals is the order in which call casts
			 // state[0] to state[3]; changing one without the other breaks every cast. Label 10
			 // continues the chain with MatchLabel.
			 return _result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,10,new Object[]{exp,ccframe,env,globals}));
		}
		
		/// <summary>
		/// Last alternative of the chain, reached as label 0: succeeds with the unchanged frame
		/// only when exp is equalp to the Data constant, and yields the empty stream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchData(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 if (!exp.equalp(VbConstantMappings.Data)) {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 } else
			 {
				 // The incoming frame itself is returned as the result; no binding is added,
				 // because a whole-expression constant match captures nothing.
				 return cframe;
			 }
		}

		/// <summary>
		/// Same shape as MatchData, tested against the HScrollBar constant; reached as label 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHScrollBar(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 if (!exp.equalp(VbConstantMappings.HScrollBar)) {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 } else
			 {
				 return cframe;
			 }
		}

		/// <summary>
		/// Same shape as MatchData, tested against the VScrollBar constant; reached as label 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVScrollBar(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 if (!exp.equalp(VbConstantMappings.VScrollBar)) {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 } else
			 {
				 return cframe;
			 }
		}

		/// <summary>
		/// Unlike its neighbours, this alternative does not compare exp with a constant. It
		/// delegates to the character-prefix matcher, so it can succeed only on a string atom and
		/// then binds RestSymbol. Reached as label 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListBox(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 return MatchListBoxAtom(exp,cframe,env,globals);
		}

		/// <summary>
		/// Whole-expression equalp test against the ComboBox constant; reached as label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComboBox(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 if (!exp.equalp(VbConstantMappings.ComboBox)) {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 } else
			 {
				 return cframe;
			 }
		}

		/// <summary>
		/// Whole-expression equalp test against the OptionButton constant; reached as label 5.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionButton(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 if (!exp.equalp(VbConstantMappings.OptionButton)) {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 } else
			 {
				 return cframe;
			 }
		}

		/// <summary>
		/// Whole-expression equalp test against the CheckBox constant; reached as label 6.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCheckBox(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 if (!exp.equalp(VbConstantMappings.CheckBox)) {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 } else
			 {
				 return cframe;
			 }
		}

		/// <summary>
		/// Delegates to the seven-step character-prefix matcher rather than comparing constants, so
		/// a success binds RestSymbol; reached as label 7.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 return MatchFrameAtom(exp,cframe,env,globals);
		}

		/// <summary>
		/// Whole-expression equalp test against the Text constant; reached as label 8, one step
		/// after TextBox.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchText(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 if (!exp.equalp(VbConstantMappings.Text)) {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 } else
			 {
				 return cframe;
			 }
		}

		/// <summary>
		/// Whole-expression equalp test against the TextBox constant; reached as label 9.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTextBox(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 if (!exp.equalp(VbConstantMappings.TextBox)) {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 } else
			 {
				 return cframe;
			 }
		}

		/// <summary>
		/// Whole-expression equalp test against the Label constant; reached as label 10, the first
		/// alternative taken from a promise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLabel(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 if (!exp.equalp(VbConstantMappings.Label)) {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 } else
			 {
				 return cframe;
			 }
		}

		/// <summary>
		/// First alternative of the chain. MatchControl calls it directly rather than through call,
		/// so it has no label of its own.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommandButton(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 if (!exp.equalp(VbConstantMappings.CommandButton)) {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 } else
			 {
				 return cframe;
			 }
		}

		/// <summary>
		/// Only string atoms can match; any other expression, including a compound, yields the
		/// empty stream. The string is turned into a list of character atoms so the prefix can be
		/// walked one car at a time.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListBoxAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) {
				 return MatchListBoxChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(),cframe,env,globals);
			 } else
			 {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 }
		}

		/// <summary>
		/// Walks eight character constants in order: CharAt, CharL, CharI, CharS, CharT, CharB,
		/// CharO, CharX. Each step fails with the empty stream if the list has run out
		/// (Compound.nil) or the current car differs, and otherwise advances to cdr. Example: a
		/// five-character string that matches so far fails at the sixth test because exp is nil
		/// there, while a matching eight-character string leaves exp as nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListBoxChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 // The nil test comes first, and || short-circuits, so car is never read from the
			 // empty list.
			 if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.car.equalp(VbConstantMappings.CharAt))) {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 } else
			 {
				 exp = exp.cdr;
			 }
			 
			 if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.car.equalp(VbConstantMappings.CharL))) {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 } else
			 {
				 exp = exp.cdr;
			 }
			 
			 if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.car.equalp(VbConstantMappings.CharI))) {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 } else
			 {
				 exp = exp.cdr;
			 }
			 
			 if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.car.equalp(VbConstantMappings.CharS))) {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 } else
			 {
				 exp = exp.cdr;
			 }
			 
			 if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.car.equalp(VbConstantMappings.CharT))) {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 } else
			 {
				 exp = exp.cdr;
			 }
			 
			 if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.car.equalp(VbConstantMappings.CharB))) {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 } else
			 {
				 exp = exp.cdr;
			 }
			 
			 if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.car.equalp(VbConstantMappings.CharO))) {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 } else
			 {
				 exp = exp.cdr;
			 }
			 
			 if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.car.equalp(VbConstantMappings.CharX))) {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 } else
			 {
				 exp = exp.cdr;
			 }
			 
			// exp now holds the characters after the prefix, or nil when nothing follows, and is
			// passed for both list parameters.
			return BindListBoxRest(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Binds RestSymbol to a SegmentAtom built from the remaining character list and
		/// Compound.nil, and returns the extended frame as the success result of the ListBox
		/// alternative.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListBoxRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The assignment changes only the local parameter; the value returned is the frame
			// produced by addBinding. Example: for a string whose first eight characters match and
			// three more follow, RestSymbol is bound to a segment over those three character
			// atoms.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RestSymbol,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Same guard as MatchListBoxAtom: a non-string expression fails at once, and a string
		/// feeds its character list to the seven-step walk in MatchFrameChars.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFrameAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) {
				 return MatchFrameChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(),cframe,env,globals);
			 } else
			 {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 }
		}

		/// <summary>
		/// Seven steps: CharAt, CharF, CharR, CharA, CharM, CharE, then CharXUpper, with the same
		/// nil-then-car test at each. A mismatch at any step abandons the whole alternative, with
		/// no retry from a later position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFrameChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.car.equalp(VbConstantMappings.CharAt))) {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 } else
			 {
				 exp = exp.cdr;
			 }
			 
			 if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.car.equalp(VbConstantMappings.CharF))) {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 } else
			 {
				 exp = exp.cdr;
			 }
			 
			 if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.car.equalp(VbConstantMappings.CharR))) {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 } else
			 {
				 exp = exp.cdr;
			 }
			 
			 if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.car.equalp(VbConstantMappings.CharA))) {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 } else
			 {
				 exp = exp.cdr;
			 }
			 
			 if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.car.equalp(VbConstantMappings.CharM))) {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 } else
			 {
				 exp = exp.cdr;
			 }
			 
			 if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.car.equalp(VbConstantMappings.CharE))) {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 } else
			 {
				 exp = exp.cdr;
			 }
			 
			 // The final test uses CharXUpper, a different constant from the CharX that ends the
			 // ListBox walk.
			 if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.car.equalp(VbConstantMappings.CharXUpper))) {
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 } else
			 {
				 exp = exp.cdr;
			 }
			 
			return BindFrameRest(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Same effect as BindListBoxRest: RestSymbol is bound to a segment over the characters
		/// after the seven-step prefix, and the extended frame is the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrameRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RestSymbol,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Continuation dispatcher for the promises built in this class. Labels run downward from
		/// 10 to 0; each case runs one matcher and interleaves it with a promise for the next lower
		/// label, so these numbers fix the order of the alternatives. A label with no case leaves
		/// _result null and returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _result=null;
			switch (label) {
				case 10:
					// state is forwarded as a fresh four-element array holding the same elements
					// in the same order, so every later case sees the original expression and
					// starting frame.
					_result =    MatchLabel((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,9,new Object[]{state[0],state[1],state[2],state[3]}));
					break;
				case 9:
					_result =    MatchTextBox((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,8,new Object[]{state[0],state[1],state[2],state[3]}));
					break;
				case 8:
					_result =    MatchText((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,7,new Object[]{state[0],state[1],state[2],state[3]}));
					break;
				case 7:
					_result =    MatchFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,6,new Object[]{state[0],state[1],state[2],state[3]}));
					break;
				case 6:
					_result =    MatchCheckBox((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,5,new Object[]{state[0],state[1],state[2],state[3]}));
					break;
				case 5:
					_result =    MatchOptionButton((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,4,new Object[]{state[0],state[1],state[2],state[3]}));
					break;
				case 4:
					_result =    MatchComboBox((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,3,new Object[]{state[0],state[1],state[2],state[3]}));
					break;
				case 3:
					_result =    MatchListBox((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,2,new Object[]{state[0],state[1],state[2],state[3]}));
					break;
				case 2:
					_result =    MatchVScrollBar((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,1,new Object[]{state[0],state[1],state[2],state[3]}));
					break;
				case 1:
					_result =    MatchHScrollBar((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,0,new Object[]{state[0],state[1],state[2],state[3]}));
					break;
				case 0:
					// Label 0 ends the chain: MatchData's result is returned with no further
					// interleave, so no more promises are created.
					_result = MatchData((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
			}
			
			return _result;
		}

		/// <summary>
		/// Sets the inherited env, globals and type fields, then registers this instance in env
		/// under RighttoLeftCompatibleSymbol, the same symbol it uses as its type.
		/// </summary>
		public StandardLibrary(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g)
		{
				this.env = e;
				this.globals = g;
				this.type = RuleSymbols.RighttoLeftCompatibleSymbol;
			   // Registration comes after env is assigned because it calls defineVariable through
			   // that field; a null e makes this line throw.
			   this.env.defineVariable(RuleSymbols.RighttoLeftCompatibleSymbol,this);
        }

		/// <summary>
		/// Matching starts from PairFrame.nil, so any binding in a result frame comes from this
		/// match alone. The env and globals passed here, not the ones stored by the constructor,
		/// are what the matchers receive.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		   Zenletia.Kablok.Runtime.evaluator.streams.Flowable _result = null;
		   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		   
		   _result = MatchControl(exp , cframe , env , globals);
		   
		   return _result;
        }
	}
}
