/*
 * Implements a Kablok pattern-matching rule that accepts an expression checked against the
 * &vb-prop symbol whose argument list starts with the string "GroupNumber", along with the static
 * symbol and literal tables it draws on. Constructing a DefinitionSeeder registers it in an
 * environment. smatch starts from PairFrame.nil and calls MatchVbProp, which hands the arguments
 * to MatchGroupNumberProperty. That method strips the leading "GroupNumber" and calls BindRest,
 * which binds the rest symbol to the remaining arguments and returns the extended frame. A failed
 * check at any stage returns KStream.theEmptyStream instead, and ClauseSymbols and CachedTerms
 * hold static atoms built once when each class is initialized.
 */
#pragma warning disable 108
#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 414


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TTSjccpo_Svmft_mtq {
  #region Class: DefinitionSeeder
  /// <summary>
  /// A Property subclass whose matching runs through three chained methods, each either returning
  /// KStream.theEmptyStream on failure or passing a narrower list and the same frame to the next.
  /// None of the match methods reads the env, globals or type members assigned in the constructor:
  /// they use only their parameters and the static atoms in ClauseSymbols and CachedTerms. The
  /// environment used for matching is therefore whatever the caller passes, not the one the rule
  /// was registered in.
  /// </summary>
  [System.Serializable()]
  public class DefinitionSeeder: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
  {
    #region Method: MatchVbProp
    /// <summary>
    /// First stage. The exp parameter is overwritten with the value
    /// WfeHelper.wfeFunctorCheckExpression returns for the &amp;vb-prop symbol, so later code sees
    /// the helper's result and not the caller's original expression. A null result means the check
    /// failed and the empty stream is returned. A non-null result is cast to Compound, and a cast
    /// failure throws InvalidCastException rather than returning the empty stream. The cdr of that
    /// Compound, the list after its first element, goes to MatchGroupNumberProperty with cframe
    /// unchanged.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbProp(
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // The assignment inside the condition is what moves exp to the helper's result before cdr is
      // read. Example: if the helper returns the list (&vb-prop "GroupNumber" 5) it was given, the
      // value passed on is ("GroupNumber" 5).
      return (
      (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((
      (object)(exp = 
      Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(
      exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.VbProp))) != null 
      ? 
      MatchGroupNumberProperty(
      ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, 
      env, globals) :
      Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
    }
    #endregion





    #region Method: MatchGroupNumberProperty
    /// <summary>
    /// Second stage. The argument list must be non-empty, and its first element must be equalp to
    /// the string atom CachedTerms.GroupNumberText. That element is dropped and the remainder goes
    /// to BindRest. The incoming frame is forwarded untouched, so any bindings it already carries
    /// stay in the result.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupNumberProperty(
    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {



      // The nested ternary reads as follows: an empty list yields true, which the outer ! turns
      // into failure; a non-empty list fails unless its car is equalp to "GroupNumber". The nil
      // test is evaluated before exp.car is read, so Compound.nil never reaches the equalp call.
      // Examples: () returns the empty stream, ("Width" 3) returns the empty stream, and
      // ("GroupNumber" 3) continues with exp set to (3).
      if (
      !((object) exp == 
      (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : 
      !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedTerms.GroupNumberText)))
        exp = exp.cdr;
      else
        return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
        Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;



      // When "GroupNumber" was the last element, exp is now Compound.nil and the match still
      // succeeds. In that case rest is bound to a SegmentAtom built from Compound.nil and
      // Compound.nil.
      return BindRest(exp, exp, cframe, env, globals);
    }
    #endregion





    #region Method: BindRest
    /// <summary>
    /// Final stage. It adds one binding, from ClauseSymbols.Rest to a SegmentAtom built from exp
    /// and Compound.nil, to the frame it is given. It then returns that frame itself as the
    /// Flowable result, where the failure paths of the earlier stages return theEmptyStream.
    /// Example: with exp = (3 4) and cframe = PairFrame.nil, the result is the frame addBinding
    /// returns after adding rest bound to a SegmentAtom over (3 4) and Compound.nil.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(
    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // cframe is reassigned from addBinding's return value, and that returned frame is what
      // leaves the method, so the binding reaches the caller through the return value. The segment
      // value is cast to Flowable because that is the type the Binding constructor is given here.
      cframe = cframe.addBinding(
      new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
      ClauseSymbols.Rest, 
      (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
      new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, 
      (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) 
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));



      // No checks follow the binding: any list left after "GroupNumber", including an empty one,
      // ends in success.
      return cframe;
    }
    #endregion





    #region Constructor: DefinitionSeeder
    /// <summary>
    /// Registers this rule in the given environment under the threed-ssribbon-groupnumber symbol
    /// and tags it with the same symbol as its type. Lookups by that symbol therefore reach this
    /// instance. Constructing a second instance in the same environment adds the newer object as
    /// an alternative, tried first.
    /// </summary>
    public DefinitionSeeder(
    Zenletia.Kablok.Runtime.evaluator.environments.Environment e, 
    Zenletia.Kablok.Runtime.evaluator.Globals g)
    {


      // The three members are assigned before defineVariable passes this instance to the
      // environment, so anything that reaches it through that name sees env, globals and type
      // already set. Reordering the defineVariable call ahead of them would break that.
      this.env = e;
      this.globals = g;
      this.type = ClauseSymbols.ThreedSsribbonGroupnumber;
      this.env.defineVariable(ClauseSymbols.ThreedSsribbonGroupnumber, this);
    }
    #endregion





    #region Method: smatch
    /// <summary>
    /// Entry point that overrides Property.smatch. The env and globals parameters have the same
    /// names as the members assigned in the constructor, and inside this method the names refer to
    /// the parameters. The environment and globals that matching sees are therefore the ones
    /// supplied on each call.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;



      // Each call builds its result from PairFrame.nil rather than from any frame kept on the
      // instance, so one call's bindings never feed into the next call's result.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = 
      Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;



      // The value returned is exactly what the chain produces: theEmptyStream when the &vb-prop or
      // "GroupNumber" check fails, otherwise the frame from BindRest. smatch adds no bindings of
      // its own.
      result = MatchVbProp(exp, cframe, env, globals);





      return result;
    }
    #endregion

  }
  #endregion //DefinitionSeeder





  #region Attributes: ClauseSymbols
  [System.Serializable()]
  public partial class ClauseSymbols
  {
    #region Attributes: NewElement
    /// <summary>
    /// Each public static SymbolAtom field holds the atom that SymbolTable.getSymbol returns for
    /// the text shown. The field initializers run in textual order when ClauseSymbols is first
    /// initialized. The fields are not readonly, so assigning one replaces the atom seen by every
    /// reader of that field.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewElement = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-element");
    #endregion //NewElement

    #region Attributes: NewPanel
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewPanel = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-panel");
    #endregion //NewPanel

    #region Attributes: SegmentLength
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentLength = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
    #endregion //SegmentLength

    #region Attributes: TheElementsSegmentLength
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheElementsSegmentLength = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-elements-segment-length");
    #endregion //TheElementsSegmentLength

    #region Attributes: Group
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Group = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("group");
    #endregion //Group

    #region Attributes: ProcessThreedSsribbonControls
    /// <summary>
    /// The symbol texts mix underscores and hyphens. This one contains "threed_ssribbon" with
    /// underscores, while ThreedSsribbonGroupnumber uses "threed-ssribbon" with hyphens. The field
    /// names hide the difference, so copy texts exactly when adding or matching symbols.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessThreedSsribbonControls = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-threed_ssribbon_controls");
    #endregion //ProcessThreedSsribbonControls

    #region Attributes: RubyType
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyType = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ruby-type");
    #endregion //RubyType

    #region Attributes: Ssribbon1
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ssribbon1 = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ssribbon1");
    #endregion //Ssribbon1

    #region Attributes: Ssribbon2
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ssribbon2 = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ssribbon2");
    #endregion //Ssribbon2

    #region Attributes: TheControlArrayName
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheControlArrayName = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-control-array-name");
    #endregion //TheControlArrayName

    #region Attributes: ThreedSsribbonControlSetOrganizedByGroupnumberProperty
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThreedSsribbonControlSetOrganizedByGroupnumberProperty = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("threed_ssribbon_control-set-organized-by-groupnumber-property");
    #endregion //ThreedSsribbonControlSetOrganizedByGroupnumberProperty

    #region Attributes: ControlArrayName
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlArrayName = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-array-name");
    #endregion //ControlArrayName

    #region Attributes: ObtainTheElementsMoreThanOneBasedOnControlArrayName
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObtainTheElementsMoreThanOneBasedOnControlArrayName = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obtain-the-elements-more-than-one-based-on-control-array-name");
    #endregion //ObtainTheElementsMoreThanOneBasedOnControlArrayName

    #region Attributes: TypeSymbol
    /// <summary>
    /// The texts "type", "&amp;type" (TypeMarker) and "&amp;type-dot" (TypeDot) differ, so each is
    /// requested from getSymbol separately. The same holds for ":id" in IdKeyword and "&amp;id" in
    /// IdMarker.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
    #endregion //TypeSymbol

    #region Attributes: IsEqual
    /// <summary>
    /// A C# identifier cannot contain "?", "-&gt;", "&amp;", ":", "*" or operator characters, so
    /// field names drop or spell them out: IsEqual holds "equal?", IsNull holds "null?" and
    /// NumberToString holds "number-&gt;string". Match on the symbol text, not the field name.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
    #endregion //IsEqual

    #region Attributes: RubyControlName
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyControlName = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ruby-control-name");
    #endregion //RubyControlName

    #region Attributes: RestProp
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestProp = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-prop");
    #endregion //RestProp

    #region Attributes: RestElements
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestElements = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-elements");
    #endregion //RestElements

    #region Attributes: GetNumberOfElementByControlName
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNumberOfElementByControlName = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-number-of-element-by-control-name");
    #endregion //GetNumberOfElementByControlName

    #region Attributes: Indexes
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Indexes = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("indexes");
    #endregion //Indexes

    #region Attributes: ControlName
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlName = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-name");
    #endregion //ControlName

    #region Attributes: StringSymbol
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringSymbol = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
    #endregion //StringSymbol

    #region Attributes: AnyString
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AnyString = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("any-string");
    #endregion //AnyString

    #region Attributes: GetControlArrayName
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetControlArrayName = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-control-array-name");
    #endregion //GetControlArrayName

    #region Attributes: Groupnumber
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Groupnumber = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("groupnumber");
    #endregion //Groupnumber

    #region Attributes: NumberToString
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberToString = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number->string");
    #endregion //NumberToString

    #region Attributes: Containername
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Containername = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("containername");
    #endregion //Containername

    #region Attributes: StringAppend
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
    #endregion //StringAppend

    #region Attributes: PanelName
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PanelName = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("panel-name");
    #endregion //PanelName

    #region Attributes: Width
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Width = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("width");
    #endregion //Width

    #region Attributes: Height
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Height = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("height");
    #endregion //Height

    #region Attributes: ValueHeight
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueHeight = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value-height");
    #endregion //ValueHeight

    #region Attributes: GreaterThan
    /// <summary>
    /// Operator names such as "&gt;", "+", "&lt;" and "-" are fetched through getSymbol by their
    /// text in the same way as word symbols.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterThan = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");
    #endregion //GreaterThan

    #region Attributes: Plus
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Plus = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("+");
    #endregion //Plus

    #region Attributes: NewValue
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewValue = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-value");
    #endregion //NewValue

    #region Attributes: ValueWidth
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueWidth = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value-width");
    #endregion //ValueWidth

    #region Attributes: Flag2
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Flag2 = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flag2");
    #endregion //Flag2

    #region Attributes: Flag1
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Flag1 = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flag1");
    #endregion //Flag1

    #region Attributes: IsNull
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNull = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
    #endregion //IsNull

    #region Attributes: LessThan
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessThan = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("<");
    #endregion //LessThan

    #region Attributes: Bottommost
    /// <summary>
    /// The symbol text here is "bottonmost", which is spelled differently from the field name, so
    /// code that matches this symbol by text has to use "bottonmost".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Bottommost = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bottonmost");
    #endregion //Bottommost

    #region Attributes: Topmost
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Topmost = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("topmost");
    #endregion //Topmost

    #region Attributes: Rightmost
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rightmost = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rightmost");
    #endregion //Rightmost

    #region Attributes: Leftmost
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Leftmost = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("leftmost");
    #endregion //Leftmost

    #region Attributes: CreateNewPanelForThreedSsribbonControlSet
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateNewPanelForThreedSsribbonControlSet = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("create-new-panel-for-threed_ssribbon_control-set");
    #endregion //CreateNewPanelForThreedSsribbonControlSet

    #region Attributes: ChangeSsribbonTypeBasedOnGroupnumberProperty
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeSsribbonTypeBasedOnGroupnumberProperty = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-ssribbon-type-based-on-groupnumber-property");
    #endregion //ChangeSsribbonTypeBasedOnGroupnumberProperty

    #region Attributes: Top
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Top = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("top");
    #endregion //Top

    #region Attributes: Left
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Left = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left");
    #endregion //Left

    #region Attributes: Minus
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Minus = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-");
    #endregion //Minus

    #region Attributes: Rest1
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest1 = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest1");
    #endregion //Rest1

    #region Attributes: Rest2
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest2 = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest2");
    #endregion //Rest2

    #region Attributes: Rest3
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest3 = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest3");
    #endregion //Rest3

    #region Attributes: ValueTop
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueTop = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value-top");
    #endregion //ValueTop

    #region Attributes: FlagT
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FlagT = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flagt");
    #endregion //FlagT

    #region Attributes: ValueLeft
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueLeft = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value-left");
    #endregion //ValueLeft

    #region Attributes: FlagL
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FlagL = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flagl");
    #endregion //FlagL

    #region Attributes: Element
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Element = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("element");
    #endregion //Element

    #region Attributes: UpdateSsribbonPositionInsideNewPanel
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpdateSsribbonPositionInsideNewPanel = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("update-ssribbon-position-inside-new-panel");
    #endregion //UpdateSsribbonPositionInsideNewPanel

    #region Attributes: TheElementsMoreThanOne
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheElementsMoreThanOne = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-elements-more-than-one");
    #endregion //TheElementsMoreThanOne

    #region Attributes: ObtainNewTypeBasedOnTheElementsMoreThanOne
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObtainNewTypeBasedOnTheElementsMoreThanOne = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obtain-new-type-based-on-the-elements-more-than-one");
    #endregion //ObtainNewTypeBasedOnTheElementsMoreThanOne

    #region Attributes: NewType
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewType = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-type");
    #endregion //NewType

    #region Attributes: IdKeyword
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
    #endregion //IdKeyword

    #region Attributes: PretranslatedExp
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PretranslatedExp = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&pretranslated-exp");
    #endregion //PretranslatedExp

    #region Attributes: AvoidCutNamespaces
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AvoidCutNamespaces = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*avoid-cut-namespaces*");
    #endregion //AvoidCutNamespaces

    #region Attributes: TmpAvoidCutNamespaces
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpAvoidCutNamespaces = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp-avoid-cut-namespaces");
    #endregion //TmpAvoidCutNamespaces

    #region Attributes: AddNewPropertiesRequestedByCustomer
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddNewPropertiesRequestedByCustomer = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-new-properties-requested-by-customer");
    #endregion //AddNewPropertiesRequestedByCustomer

    #region Attributes: ThreedSsribbonControlSet
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThreedSsribbonControlSet = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("threed_ssribbon_control-set");
    #endregion //ThreedSsribbonControlSet

    #region Attributes: Props1
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Props1 = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("props1");
    #endregion //Props1

    #region Attributes: Props2
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Props2 = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("props2");
    #endregion //Props2

    #region Attributes: Flag
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Flag = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flag");
    #endregion //Flag

    #region Attributes: Ssribbon
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ssribbon = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ssribbon");
    #endregion //Ssribbon

    #region Attributes: S2
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
    #endregion //S2

    #region Attributes: Elements
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Elements = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elements");
    #endregion //Elements

    #region Attributes: GroupNumber
    /// <summary>
    /// This symbol's text is "group-number". MatchGroupNumberProperty does not use it: it compares
    /// against CachedTerms.GroupNumberText, which is a string atom.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GroupNumber = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("group-number");
    #endregion //GroupNumber

    #region Attributes: EPair
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPair = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
    #endregion //EPair

    #region Attributes: CreateThreedSsribbonControlSetOrganizedByGroupnumberProperty
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateThreedSsribbonControlSetOrganizedByGroupnumberProperty = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("create-threed_ssribbon_control-set-organized-by-groupnumber-property");
    #endregion //CreateThreedSsribbonControlSetOrganizedByGroupnumberProperty

    #region Attributes: TheSsribbonObject
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheSsribbonObject = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-ssribbon-object");
    #endregion //TheSsribbonObject

    #region Attributes: ObjectSymbol
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectSymbol = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object");
    #endregion //ObjectSymbol

    #region Attributes: CollectThreedSsribbonObjects
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CollectThreedSsribbonObjects = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collect-threed_ssribbon-objects");
    #endregion //CollectThreedSsribbonObjects

    #region Attributes: S0
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S0 = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0");
    #endregion //S0

    #region Attributes: S1
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
    #endregion //S1

    #region Attributes: RubyObject
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyObject = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&ruby-object");
    #endregion //RubyObject

    #region Attributes: Objects
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Objects = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("objects");
    #endregion //Objects

    #region Attributes: ContainedObjectsIncludeAThreedSsribbon
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContainedObjectsIncludeAThreedSsribbon = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("contained-objects-include-a-threed_ssribbon?");
    #endregion //ContainedObjectsIncludeAThreedSsribbon

    #region Attributes: Argprop
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Argprop = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("argprop");
    #endregion //Argprop

    #region Attributes: TypeMarker
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeMarker = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
    #endregion //TypeMarker

    #region Attributes: Props
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Props = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("props");
    #endregion //Props

    #region Attributes: Name
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
    #endregion //Name

    #region Attributes: ThreedSsribbonGroupnumber
    /// <summary>
    /// DefinitionSeeder's constructor uses this symbol twice, once as the name passed to
    /// defineVariable and once as its type. Changing the text changes the name under which the rule
    /// is defined in the environment.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThreedSsribbonGroupnumber = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("threed-ssribbon-groupnumber");
    #endregion //ThreedSsribbonGroupnumber

    #region Attributes: TypeDot
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDot = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
    #endregion //TypeDot

    #region Attributes: IdMarker
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdMarker = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
    #endregion //IdMarker

    #region Attributes: TheProps
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheProps = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-props");
    #endregion //TheProps

    #region Attributes: TheName
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheName = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-name");
    #endregion //TheName

    #region Attributes: TheType
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheType = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-type");
    #endregion //TheType

    #region Attributes: VbObject
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbObject = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-object");
    #endregion //VbObject

    #region Attributes: VbProp
    /// <summary>
    /// MatchVbProp passes this symbol to wfeFunctorCheckExpression. An expression that makes the
    /// helper return null for it sends the whole match to theEmptyStream.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbProp = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-prop");
    #endregion //VbProp

    #region Attributes: Segment
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
    #endregion //Segment

    #region Attributes: Callxoperator
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Callxoperator = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
    #endregion //Callxoperator

    #region Attributes: OriginalStructure
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
    #endregion //OriginalStructure

    #region Attributes: Functor
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
    #endregion //Functor

    #region Attributes: Rest
    /// <summary>
    /// BindRest binds the remaining arguments under this symbol. Code reading a successful smatch
    /// result looks up this symbol to get the SegmentAtom.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
    #endregion //Rest

    #region Attributes: MapSegment
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
    #endregion //MapSegment

    #region Attributes: NewRest
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
    #endregion //NewRest

    #region Attributes: X
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
    #endregion //X

    #region Attributes: Eval
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
    #endregion //Eval

    #region Attributes: Result
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
    #endregion //Result

    #region Attributes: EvalDepthFirst
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
    #endregion //EvalDepthFirst

    #region Attributes: DeffIdentation
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = 
    Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    #endregion //DeffIdentation

  }
  #endregion //ClauseSymbols





  #region Containers: CachedTerms
  [System.Serializable()]
  public partial class CachedTerms
  {
    #region Attributes: Zero
    /// <summary>
    /// Each field holds a literal atom built once when CachedTerms is initialized, so every use
    /// shares one instance instead of allocating a new atom. Zero and One wrap the long values 0
    /// and 1. Like the ClauseSymbols fields, these fields are public and assignable.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Zero = 
    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(((long)(0)));
    #endregion //Zero

    #region Attributes: Underscore
    /// <summary>
    /// This field is a CharacterAtom holding a single char, a different atom type from a
    /// one-character StringAtom such as a "_" string would be.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom Underscore = 
    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('_');
    #endregion //Underscore

    #region Attributes: FrameText
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FrameText = 
    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Frame");
    #endregion //FrameText

    #region Attributes: PanelSuffix
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PanelSuffix = 
    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_Panel");
    #endregion //PanelSuffix

    #region Attributes: RibbonPanelText
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RibbonPanelText = 
    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RibbonPanel");
    #endregion //RibbonPanelText

    #region Attributes: HeightText
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeightText = 
    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Height");
    #endregion //HeightText

    #region Attributes: WidthText
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WidthText = 
    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
    #endregion //WidthText

    #region Attributes: TopText
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopText = 
    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Top");
    #endregion //TopText

    #region Attributes: LeftText
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftText = 
    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Left");
    #endregion //LeftText

    #region Attributes: RibbonToRadioButton
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RibbonToRadioButton = 
    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SSRibbon_SSRibbonToRadioButton");
    #endregion //RibbonToRadioButton

    #region Attributes: RibbonToCheckBox
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RibbonToCheckBox = 
    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SSRibbon_SSRibbonToCheckBox");
    #endregion //RibbonToCheckBox

    #region Attributes: AutoSizeText
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoSizeText = 
    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoSize");
    #endregion //AutoSizeText

    #region Attributes: ButtonAppearance
    /// <summary>
    /// This field holds the fully qualified name of a System.Windows.Forms enum member as plain
    /// text in a StringAtom. It is a string only and does not reference the enum type.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonAppearance = 
    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Appearance.Button");
    #endregion //ButtonAppearance

    #region Attributes: AppearanceText
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceText = 
    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Appearance");
    #endregion //AppearanceText

    #region Attributes: ControlArrayTag
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlArrayTag = 
    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("@ControlArray");
    #endregion //ControlArrayTag

    #region Attributes: SSRibbonText
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SSRibbonText = 
    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SSRibbon");
    #endregion //SSRibbonText

    #region Attributes: ThreedText
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThreedText = 
    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Threed");
    #endregion //ThreedText

    #region Attributes: One
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom One = 
    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(((long)(1)));
    #endregion //One

    #region Attributes: GroupNumberText
    /// <summary>
    /// This is the only CachedTerms field DefinitionSeeder reads. MatchGroupNumberProperty tests
    /// the first argument against it with equalp, so this atom's text decides which property name
    /// the rule accepts.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GroupNumberText = 
    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GroupNumber");
    #endregion //GroupNumberText

    #region Attributes: EmptyText
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyText = 
    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    #endregion //EmptyText

    #region Attributes: QuotedList1
    /// <summary>
    /// QuotedList1 through QuotedList6 start as null, not as a list. Code that reads one before it
    /// is assigned gets null, and reading car or cdr from it throws NullReferenceException.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound QuotedList1 = 
    null;
    #endregion //QuotedList1

    #region Attributes: QuotedList2
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound QuotedList2 = 
    null;
    #endregion //QuotedList2

    #region Attributes: QuotedList3
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound QuotedList3 = 
    null;
    #endregion //QuotedList3

    #region Attributes: QuotedList4
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound QuotedList4 = 
    null;
    #endregion //QuotedList4

    #region Attributes: QuotedList5
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound QuotedList5 = 
    null;
    #endregion //QuotedList5

    #region Attributes: QuotedList6
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound QuotedList6 = 
    null;
    #endregion //QuotedList6

  }
  #endregion //CachedTerms

}
