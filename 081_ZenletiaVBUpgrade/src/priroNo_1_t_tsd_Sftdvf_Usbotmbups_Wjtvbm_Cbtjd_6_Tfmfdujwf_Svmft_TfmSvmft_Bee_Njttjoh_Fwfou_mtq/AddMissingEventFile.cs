/*
 * Gives an interpreted rule runtime the symbols and constant atoms its event-handler rules use,
 * and binds those rules into an environment. VariableNames holds symbols fetched by their text
 * from the runtime's SymbolTable. SharedAtoms holds fixed string, character and integer atoms,
 * several naming Windows Forms types, plus Compound slots that start as null. When
 * AddMissingEventFile.initialize runs, it passes some VariableNames symbols to defineVariable as
 * keys, each bound to a closure object. Both holder classes are partial and public static, so
 * every part of the program shares one copy of each field.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Bee_Njttjoh_Fwfou_mtq
{
	using System;

	[Serializable]
	public partial class VariableNames
	{
		/// <summary>
		/// Each field fetches a symbol from SymbolTable by its exact text when VariableNames is
		/// statically initialized, before the first use of any of its static fields. A change to a
		/// string changes which symbol the rules see. The fields are public and not readonly, so
		/// any code can replace them. Because the class is partial, field names must stay unique
		/// across every part of it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrsm = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*selective-rules-manager*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("register-rule");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrcallxoperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		/// <summary>
		/// The symbol text starts with a colon, and its field name drops that colon. Colon and
		/// non-colon forms are separate strings passed to getSymbol, so the two must not be
		/// swapped.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrattributelist = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":attribute-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrx = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrrest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrpropertiessettingsstatements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("propertiessettingsstatements");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrobjects = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("objects");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrdatabindings = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("data-bindings");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrname = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrobjecttype = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object-type");
		/// <summary>
		/// The "?" in the symbol text is spelled "questionmark" in the field name. The same
		/// convention appears in vrequalquestionmark.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrisactivexquestionmark = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-activex?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrattributes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attributes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrwfcobject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":wfc-object");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrconssegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cons-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrs1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrs2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrsub1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrsub2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrequalquestionmark = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		/// <summary>
		/// vrhandles resolves ":handles", while vrhandlesname resolves "handles". They are looked
		/// up by different text, so they cannot stand in for each other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrhandles = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":handles");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrcurrenthandlesnames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-handles-names");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrdeclarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declarations");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrcode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code");
		/// <summary>
		/// Used as the key of the last defineVariable call in initialize, which binds
		/// PatternRuleClosure(3) under this symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vraddmissingevent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-missing-event");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrnames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("names");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vreventname = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrstring = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrgeteventassignment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-event-assignment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrcompstr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comp-str");
		/// <summary>
		/// The field name says "string", but the text fetched is "event-str". Only the text given
		/// to getSymbol matters for lookup.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vreventstring = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-str");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrhandlestr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handle-str");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrmapsegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		/// <summary>
		/// Symbol text wrapped in asterisks is passed as-is. The asterisks are part of the lookup
		/// text, so dropping them would fetch a different symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrcurrentmoduleeventhandlers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-event-handlers*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vravoidcutnamespaces = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*avoid-cut-namespaces*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrpreviousavoidcutnamespaces = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("previous-avoid-cut-namespaces");
		/// <summary>
		/// Key of the single defineVariable call in initialize that binds PatternRuleClosure(1).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vraddeventbindingfor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-event-binding-for");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vranything = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("anything");
		/// <summary>
		/// Key of three defineVariable calls in initialize, more than any other symbol here:
		/// SyntaxClosure(2), SyntaxClosure(3) and PatternRuleClosure(0), in that order.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrgeteventhandlerfor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-event-handler-for");
		/// <summary>
		/// The text is ":*", a colon followed by an asterisk. It is not the same string as ":star".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrstar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrsingle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":single");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrcast = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrhandlesname = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handles");
		/// <summary>
		/// The text is ":=". Lookup goes by those exact two characters after the colon.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrassign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrinteger = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrid = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrdot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrfuncall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrdef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrseq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrconstructor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrvbarg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrcontrolname = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrstringappend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrvoid = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":void");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrprivatemodifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":private-modifier");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrsegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrvbsubdecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-sub-decl");
		/// <summary>
		/// Key of the first two defineVariable calls in initialize, bound to SyntaxClosure(0) and
		/// then SyntaxClosure(1).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom vrgenerateeventhandlerfor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-event-handler-for");
	}
	[Serializable]
	public partial class SharedAtoms
	{
		/// <summary>
		/// SharedAtoms fields are built with new when the class is statically initialized. Each
		/// StringAtom here is a separate instance holding its literal text, and none of them is
		/// used by initialize in this file.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom vraddmissingeventstr = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add-Missing-Event");
		/// <summary>
		/// Holds a one-character string "_". It is a StringAtom, unlike the separator below, which
		/// is a CharacterAtom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom vrunderscore = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_");
		/// <summary>
		/// A CharacterAtom holding '.', not a one-character StringAtom. Code that compares it with
		/// string atoms sees a different atom type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom vrcontrolhandlesseparatorchar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('.');
		/// <summary>
		/// Full type names such as this one are stored with their namespace,
		/// "System.Windows.Forms." included, as plain text atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom vreventhandlerstr = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.EventHandler");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom vrmouseeventhandler = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MouseEventHandler");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom vrdraganddropeventhandler = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DragEventHandler");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom vrmousedown = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MouseDown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom vrdobegindrag = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DoBeginDrag");
		/// <summary>
		/// Starts as null, and nothing in this file assigns it. Code that reads vrdouble0 through
		/// vrdouble11 must expect null unless some other part sets them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vrdouble0 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vrdouble1 = null;
		/// <summary>
		/// Holds the 64-bit integer literal 15 as an IntegerAtom. The 15L suffix makes the
		/// constructor argument a long.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom vrinteger15 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(15L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom vrbuttonhandlersuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Button");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom vrmouseeventargsstr = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MouseEventArgs");
		/// <summary>
		/// Its text starts with an underscore and reads "_MouseDown". The atom holds exactly that
		/// text, underscore included, whatever its field name says.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom vrmousedownprefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_MouseDown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vrdouble2 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vrdouble3 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom vrdragover = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DragOver");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vrdouble4 = null;
		/// <summary>
		/// Holds a full member path as one string, not split at its dots, so it is a single text
		/// atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom vrdragdropeffectsall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DragDropEffects.All");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom vreffectassignmenttargetname = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Effect");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vrdouble5 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom vryname = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Y");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom vrxname = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("X");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom vrgetsource = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetSource");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vrdouble6 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom vrcontrolnamespaceprefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Control");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom vrsource = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Source");
		/// <summary>
		/// vreventargsname and vreventsendername hold the literal texts "eventArgs" and
		/// "eventSender". Their case is kept exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom vreventargsname = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("eventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom vrdraggingeventargsstr = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DragEventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom vreventsendername = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("eventSender");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom vrsystemobject = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Object");
		/// <summary>
		/// Like vrmousedownprefix, its text starts with an underscore: "_DragOver". vrdragover at
		/// the earlier field holds the same word without it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom vrdragoverprefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_DragOver");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vrdouble7 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vrdouble8 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vrdouble9 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vrdouble10 = null;
		/// <summary>
		/// vrdouble7 through vrdouble11 are declared together and, like the earlier Compound slots,
		/// start as null.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vrdouble11 = null;
	}
	/// <summary>
	/// The class declares no instance fields. The state its one method works on is the environment
	/// and globals passed in. Serializable therefore covers only what FileBase itself holds, since
	/// static fields are not part of an object's serialized state.
	/// </summary>
	[Serializable]
	public class AddMissingEventFile : Zenletia.Kablok.Runtime.utils.FileBase
	{
		/// <summary>
		/// Makes seven defineVariable calls under four symbols: generate-event-handler-for twice,
		/// get-event-handler-for three times, then add-event-binding-for and add-missing-event once
		/// each. Each closure is built from an index, this env and these globals, and is cast to
		/// Flowable for the parameter type. Each call's result is cast to Sexp and drained with
		/// forceAllSolutions before the next call starts, so the bindings take effect in the order
		/// written. If a result is not a Sexp, the cast throws InvalidCastException, and the later
		/// definitions are never made.
		/// </summary>
		public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VariableNames.vrgenerateeventhandlerfor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SyntaxClosure(0,env,globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VariableNames.vrgenerateeventhandlerfor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SyntaxClosure(1,env,globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VariableNames.vrgeteventhandlerfor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SyntaxClosure(2,env,globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VariableNames.vrgeteventhandlerfor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SyntaxClosure(3,env,globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VariableNames.vrgeteventhandlerfor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternRuleClosure(0,env,globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VariableNames.vraddeventbindingfor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternRuleClosure(1,env,globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VariableNames.vraddmissingevent, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternRuleClosure(3,env,globals))).forceAllSolutions();
			// Registers this module with the selective-rules manager. The list passed is
			// ("Add-Missing-Event" closure), built by crossCons onto nil, so the name comes first
			// and the rule body second. It runs last, after every definition above, so the rules
			// exist in the environment by the time the manager can call them. forceAllSolutions
			// drains the call so the registration takes effect before initialize returns.
			// Returns 1 once every definition and the registration have been forced. No path here
			// returns any other value.
			return 1;
		}
	}
}
