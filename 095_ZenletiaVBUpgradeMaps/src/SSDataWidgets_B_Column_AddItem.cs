/*
 * Matches one nested call shape in a parsed expression tree and, when it matches, builds a
 * replacement expression out of runtime functions looked up by symbol. apply binds the incoming
 * args through MUtils.mmpat, then ExecuteAddItem runs a chain of small matcher methods over the
 * bound expression. Each matcher method checks one functor or list length and returns either a
 * Frame of bindings or the shared KStream.theEmptyStream. Steps that can yield several frames
 * continue through flatmap, interleave and GenericPromise objects that carry a numeric label and a
 * saved state array; the runtime routes these back through call. The output uses ifmethod, whose
 * two labelled builders share cached quoted constants held in static ConstantValues fields.
 */
namespace Zenletia.VBUpgrade.Maps {
	/// <summary>
	/// Closure that works as both pattern matcher and rewriter. It declares no fields of its own;
	/// the environment given to the constructor is handed to ClosureAtom, and every matcher method
	/// receives its frame, environment and globals as parameters.
	/// </summary>
	[System.Serializable()]
	public class SSDataWidgets_B_Column_AddItem: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// The env handed to the base is the one apply later passes to mmpat, so it decides which
		/// definitions the initial binding step sees.
		/// </summary>
		public SSDataWidgets_B_Column_AddItem(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env) {}
		/// <summary>
		/// Matching runs in two stages: mmpat first binds args under ExpressionSymbol, then
		/// ExecuteAddItem checks that bound expression against the nested pattern and builds the
		/// result.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment kenv__ = null;
			// The symbol given to mmpat must be the same one ExecuteAddItem looks up, because that
			// lookup is how the matched argument reaches the second stage.
			kenv__ = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol, args, env);
			// The environment returned by mmpat, not the closure's own env, is what every later
			// lookup in ExecuteAddItem reads from.
			return ExecuteAddItem(kenv__, globals);
		}
		/// <summary>
		/// Produces the rewritten expression or Compound.nil. It runs the matcher chain from an
		/// empty frame and takes the first frame it yields. It adds that frame to env and then
		/// assembles funcall(dot(dot(generated, id(valueListItems)), id(add)), forceType(string(),
		/// itemValue)) from functions looked up by symbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteAddItem(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// getHead takes only the first element of the bound value, so only that one expression
			// is tested against the pattern.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp kvar__expression = env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable kx__new__ = null;
			// Matching starts from the empty frame PairFrame.nil, and each successful matcher step
			// adds its bindings on top of it.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame kx__gx = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Every failing matcher step returns the same KStream.theEmptyStream object, so a
			// reference comparison is enough to tell failure from a match.
			if ((kx__new__ = EvaluateOperands(kvar__expression, kx__gx, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// Only the head frame, the first match, is used. Adjoining it makes
				// ItemValueSymbol, ItemIndexSymbol, StmPredicateSymbol, ColIndexSymbol,
				// ColumnsRefSymbol and, for the dotted alternative, GridSymbol visible to the
				// lookups below and to ifmethod.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) kx__new__.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable kvar__funcall = env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.FuncallSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable kvar__dot = env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable kvar__dotInner = env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol);
				// Each element of the GenerateCsharpSymbol value is passed through an
				// ifinternalfunction that holds labels 118 and 117 with this closure, env and
				// globals. That lets the runtime call back ifmethod with one of those labels to
				// build either the cast form or the CType call form of the element access.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable kvar__generated = env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.GenerateCsharpSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(118,117,this,env,globals));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable kvar__id = env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol);
				// The quoted list is built on first use and cached in a static field, so later
				// calls reuse the same Compound instead of allocating a new one.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kvar__q_valueListItems = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry002 ?? (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry002 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ValueListItemsKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				// kx__gy is the receiver for the Add call: dot applied to the two-element list
				// (generated, id(valueListItems)). The list is built by crossCons onto
				// Compound.nil so the arguments keep the written order.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable kx__gy = kvar__dotInner.apply(kvar__generated.crossCons(kvar__id.apply(kvar__q_valueListItems, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable kvar__id_1 = env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol);
				// Same lazy caching as above, for the quoted Add name; MappingEntry001 is filled
				// on first use and shared afterwards.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kvar__q_add = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry001 ?? (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry001 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.AddKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				// Final shape: funcall(dot(kx__gy, id(add)), forceType(string(), itemValue)).
				// ItemValueSymbol holds the first element of the matched parameter list. For
				// example, for ParamList(x, y) the argument is built from x, while y is held under
				// ItemIndexSymbol.
				return kvar__funcall.apply(kvar__dot.apply(kx__gy.crossCons(kvar__id_1.apply(kvar__q_add, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ForceTypeSymbol).apply(env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.StringSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ItemValueSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			} else {
				// No frame matched, so the caller receives Compound.nil, the empty list, as the
				// result of apply.
				kx__new__ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// Outermost pattern step: the expression must have functor CallSymbol, and its operand
		/// list is passed on. Any other functor yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// wfeFunctorCheckExpression returns null when the functor does not match; on success
			// the returned value is reused as a Compound so its cdr, the operands, can be taken.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.CallSymbol)) != null) {
				return EvaluateOperandList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the operand list of the outer call. The first operand must pass
		/// EvaluateSegmentTail, and each frame it yields is continued under label 5 with the
		/// remaining operands. Example: operands (A B C) send A to EvaluateSegmentTail and save (B
		/// C) in state[0]. An empty operand list yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable kdummy0__ = EvaluateSegmentTail(exp.car, cframe, env, globals);
				Zenletia.VBUpgrade.Maps.SSDataWidgets_B_Column_AddItem kvar__applier__ = this;
				// Label 5 makes call route each frame to ContinueOperandList. The state array
				// order (exp, env, globals) must match the casts in call's case 5.
				int klabel1__ = 5;
				object[] klocals1__ = { exp.cdr, env, globals };
				return kdummy0__.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(kvar__applier__, klabel1__, klocals1__));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The second operand must be a ParamListSymbol form, and everything after it is saved for
		/// label 4. With only one operand exp is nil here, so a call with no parameter list never
		/// matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueOperandList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// EvaluateBindingTail returns a single frame or the empty stream, and flatmap
				// continues only the frames it yields.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable kdummy0__ = EvaluateBindingTail(exp.car, cframe, env, globals);
				Zenletia.VBUpgrade.Maps.SSDataWidgets_B_Column_AddItem kvar__applier__ = this;
				int klabel1__ = 4;
				object[] klocals1__ = { exp.cdr, env, globals };
				// Label 4 sends the frame to BindSegmentFrame, which stores the remaining
				// operands.
				return kdummy0__.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(kvar__applier__, klabel1__, klocals1__));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the operands after the parameter list under StmPredicateSymbol and never fails.
		/// Example: operands (A B C D) give a segment over (C D); operands (A B) give a segment
		/// over Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// addBinding's result is both stored into cframe and returned. A Frame is itself returned
		/// as a Flowable here, which is how a successful step hands back a one-frame result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.StmPredicateSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// The second outer operand must have functor ParamListSymbol; its elements go to
		/// BindHeadAndRest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ParamListSymbol)) != null) {
				return BindHeadAndRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs at least one parameter. Example: ParamList(v, i) binds ItemValueSymbol to v and
		/// ItemIndexSymbol to a segment over (i). ParamList(v) gives a segment over Compound.nil.
		/// An empty ParamList yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// The first parameter is bound as-is, without further matching, so any expression
				// is accepted in this position.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ItemValueSymbol, exp.car));
				exp = exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// exp now points past the first parameter, so the rest segment excludes the value
			// already bound.
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds all remaining parameters, possibly none, as one SegmentAtom under ItemIndexSymbol.
		/// Like AddSegmentBinding, it cannot fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ItemIndexSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// The first outer operand must have functor DotAtomSymbol. Its members, a receiver
		/// followed by a member name, go to EvaluateFirstOperand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol)) != null) {
				return EvaluateFirstOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first member of the dotted form must itself be a call, matched by
		/// EvaluateHeadOperand. Each resulting frame continues under label 3 with the members that
		/// follow it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// The receiver may match through either collection alternative, so this can yield
				// more than one frame.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable kdummy0__ = EvaluateHeadOperand(exp.car, cframe, env, globals);
				Zenletia.VBUpgrade.Maps.SSDataWidgets_B_Column_AddItem kvar__applier__ = this;
				// Label 3 routes each frame to ContinueFirstOperand with the members after the
				// receiver.
				int klabel1__ = 3;
				object[] klocals1__ = { exp.cdr, env, globals };
				return kdummy0__.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(kvar__applier__, klabel1__, klocals1__));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one member after the receiver, so the dotted form has exactly two
		/// members. For example, (call, id, extra) is rejected here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// exp non-nil with a nil cdr is the test for a list of exactly one element; the same
			// test is used by each exactly-one step below.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return EvaluateSingleOperand(exp.car, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The member after the receiver must have functor IdentifierSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdentifierSymbol)) != null) {
				return ReturnFrameIfSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only an identifier with exactly one part equal, by equalp, to
		/// ConstantValues.AddItemKey. It adds no binding and returns the incoming frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.AddItemKey)) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The receiver of the dotted form must have functor CallSymbol, which matches an indexed
		/// access on the collection. Its operands go to EvaluateOperandsTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.CallSymbol)) != null) {
				return EvaluateOperandsTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first operand of the inner call is the collection expression. EvaluateOrderedArgs
		/// may yield one frame per matching alternative, and label 2 continues each frame with the
		/// operands that follow.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandsTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// Each frame from this call already carries ColumnsRefSymbol and, for the dotted
				// alternative, GridSymbol.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable kdummy0__ = EvaluateOrderedArgs(exp.car, cframe, env, globals);
				Zenletia.VBUpgrade.Maps.SSDataWidgets_B_Column_AddItem kvar__applier__ = this;
				int klabel1__ = 2;
				object[] klocals1__ = { exp.cdr, env, globals };
				return kdummy0__.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(kvar__applier__, klabel1__, klocals1__));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one operand after the collection, so the inner call has two operands:
		/// the collection and a parameter list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return EvaluateChainHead(exp.car, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The index argument must have functor ParamListSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateChainHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ParamListSymbol)) != null) {
				return BindSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one parameter and binds it under ColIndexSymbol. ParamList(i) binds i,
		/// while ParamList(i, j) or an empty list yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// ifmethod reads this value through RemoveParenSymbol when it builds the array
				// index.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ColIndexSymbol, exp.car));
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the collection expression in two steps. EvaluateInterleaved tries both accepted
		/// shapes, then label 1 adds the whole expression, saved in state[0], under
		/// ColumnsRefSymbol to every frame that matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOrderedArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable kdummy0__ = null;
			kdummy0__ = EvaluateInterleaved(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable kdummy1__ = kdummy0__;
			Zenletia.VBUpgrade.Maps.SSDataWidgets_B_Column_AddItem kvar__applier__ = this;
			int klabel1__ = 1;
			object[] klocals1__ = { exp, env, globals };
			// exp itself, not a part of it, goes into the state, so BindFrameValue binds the full
			// collection expression.
			return kdummy1__.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(kvar__applier__, klabel1__, klocals1__));
		}
		/// <summary>
		/// Binds exp unchanged whichever alternative matched, so ColumnsRefSymbol holds the whole
		/// DotAtomSymbol or DotWithSymbol form that ifmethod later passes to ResArrowSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrameValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ColumnsRefSymbol, exp));
			return cframe;
		}
		/// <summary>
		/// Tries the two accepted collection shapes. The dotted-object form is matched now by
		/// EvaluateListHead, while the with-block form is wrapped in a GenericPromise under label 0
		/// and merged in by interleave. The result holds the frames of both.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The incoming frame is saved so the label 0 alternative starts from the frame as it
			// was before the first alternative's GridSymbol binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame kvar__frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable kdummy0__ = null;
			kdummy0__ = EvaluateListHead(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable kdummy1__ = kdummy0__;
			Zenletia.VBUpgrade.Maps.SSDataWidgets_B_Column_AddItem kvar__applier__ = this;
			int klabel1__ = 0;
			// The promise's state holds four values, with the frame at index 1, unlike the
			// three-value continuation states; call's case 0 depends on this layout.
			object[] klocals1__ = { exp, kvar__frame, env, globals };
			// interleave takes the promise instead of a computed stream, so the second alternative
			// is only evaluated when the runtime forces it.
			return kdummy1__.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(kvar__applier__, klabel1__, klocals1__));
		}
		/// <summary>
		/// Reached only through call label 0; it forwards to EvaluateRootChecked with the saved
		/// frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRootExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return EvaluateRootChecked(exp, cframe, env, globals);
		}
		/// <summary>
		/// Second collection shape: functor DotWithSymbol, with a single identifier member. This
		/// branch binds nothing, so frames from it carry no GridSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRootChecked(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotWithSymbol)) != null) {
				return EvaluateCheckedCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The DotWithSymbol form must have exactly one member.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCheckedCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return EvaluateCheckedOperand(exp.car, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// That member must have functor IdentifierSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCheckedOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdentifierSymbol)) != null) {
				return ReturnFrameIfSimple(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only for a single-part identifier equal, by equalp, to
		/// ConstantValues.ColumnsKey, and returns the saved frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfSimple(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ColumnsKey)) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First collection shape: functor DotAtomSymbol with an object followed by a member
		/// identifier.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateListHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol)) != null) {
				return BindListElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the first member under GridSymbol, then requires exactly one more member. Example:
		/// (g, Identifier(ColumnsKey)) binds GridSymbol to g and succeeds. A lone (g) is rejected,
		/// and the frame holding the binding is discarded with the empty result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// The object is bound without any check of its own shape; only the member name is
				// tested.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.GridSymbol, exp.car));
				exp = exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// A third member, or none after the object, makes this alternative fail.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return EvaluateListTail(exp.car, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The member must have functor IdentifierSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateListTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdentifierSymbol)) != null) {
				return ReturnFrameIfUnit(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same test as ReturnFrameIfSimple: a single part equal to ColumnsKey, with the frame
		/// returned unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfUnit(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ColumnsKey)) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Dispatch target for the GenericInternalFunction and GenericPromise objects created
		/// above. Labels 1 to 5 take the frame from arg, the stream element, and exp, env and
		/// globals from state[0..2]. Label 0 takes all four values from state and does not read
		/// arg. Editing any klocals array requires the matching case here to change too.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable kresult = null;
			// A label outside 0 to 5 leaves kresult null.
			switch (label) {
				case 5: kresult = ContinueOperandList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);break;
				case 4: kresult = BindSegmentFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);break;
				case 3: kresult = ContinueFirstOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);break;
				case 2: kresult = EvaluateSingleTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);break;
				// The state[0] cast here is to Sexp rather than Compound, because label 1 saves
				// the whole collection expression, which may be any form.
				case 1: kresult = BindFrameValue((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);break;
				// The frame comes from state[1], the frame saved in EvaluateInterleaved, so this
				// alternative does not inherit the other alternative's bindings.
				case 0: kresult = EvaluateRootExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);break;
			}
			return kresult;
		}
		/// <summary>
		/// Holds the two builders reached through the ifinternalfunction in ExecuteAddItem. Both
		/// build the same element access, valInArray(resArrow(columnsRef), forceType(integer(),
		/// removeParen(colIndex))) dotted with id(valueList). Label 117 wraps it as
		/// funcall(id(CType), access, constructor(typeName)), and label 118 wraps it as
		/// cast(access, constructor(typeName)). The env comes from ExecuteAddItem after the match
		/// frame was adjoined, so ColumnsRefSymbol and ColIndexSymbol read the matched values.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable kresult = null;
			switch (label) {
				// CType call form: three arguments (the CType identifier, the element access and
				// the target type), passed to FuncallSymbol.
				case 117:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable kvar__funcall = env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.FuncallSymbol);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable kvar__id = env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol);
					// MappingEntry029 is cached on first use like the other quoted constants.
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kvar__q_ctype = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry029 ?? (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry029 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.CTypeKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable kdummy0__1 = kvar__id.apply(kvar__q_ctype, null, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable kvar__dot = env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable kvar__valInArray = env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ValInArraySymbol);
					// Arguments to ValInArraySymbol, in order: resArrow applied to the collection
					// expression, then the index from ColIndexSymbol after RemoveParenSymbol,
					// wrapped by ForceTypeSymbol with the result of IntegerSymbol.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable kvar__valIn = kvar__valInArray.apply(env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ColumnsRefSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ForceTypeSymbol).apply(env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IntegerSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.RemoveParenSymbol).apply(env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ColIndexSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable kvar__id_1 = env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol);
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kvar__q_valueList = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry004 ?? (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry004 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ValueListKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable kdummy0__2 = kvar__id_1.apply(kvar__q_valueList, null, globals);
					// The access result is dotted with id(valueList), so the member is read from
					// the indexed element rather than from the collection.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable kx__dotted = kvar__dot.apply(kvar__valIn.crossCons(kdummy0__2.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable kvar__constructor = env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ConstructorSymbol);
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kvar__q_typeName = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry003 ?? (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry003 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ValueListTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
					// kresult is funcall(id(CType), dotted access, constructor(typeName)).
					// Argument order follows the crossCons chain ending in Compound.nil.
					kresult = kvar__funcall.apply(kdummy0__1.crossCons(kx__dotted.crossCons(kvar__constructor.apply(kvar__q_typeName, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);break;
				// Cast form: the same element access, with CastSymbol taking the access and the
				// target type as its two arguments.
				case 118:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable kvar__cast = env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.CastSymbol);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable kvar__dot_1 = env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable kvar__valInArray_1 = env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ValInArraySymbol);
					// Here the argument list for ValInArraySymbol is built first as a Compound and
					// applied on the next line; its contents match those built for label 117.
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kdummy0__3 = env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ColumnsRefSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ForceTypeSymbol).apply(env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IntegerSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.RemoveParenSymbol).apply(env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ColIndexSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable kx__valIn_1 = kvar__valInArray_1.apply(kdummy0__3, null, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable kvar__id_2 = env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol);
					// MappingEntry004 is the same cached field used in label 117, so whichever
					// label runs first fills it for both.
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kvar__q_valueList_1 = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry004 ?? (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry004 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ValueListKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable kdummy0__4 = kvar__id_2.apply(kvar__q_valueList_1, null, globals);
					// Same dotting step as label 117: the indexed element is dotted with
					// id(valueList).
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable kx__dotted_1 = kvar__dot_1.apply(kx__valIn_1.crossCons(kdummy0__4.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable kvar__constructor_1 = env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ConstructorSymbol);
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kvar__q_typeName_1 = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry003 ?? (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry003 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ValueListTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
					// kresult is cast(dotted access, constructor(typeName)). Unlike label 117, no
					// CType identifier is passed.
					kresult = kvar__cast.apply(kx__dotted_1.crossCons(kvar__constructor_1.apply(kvar__q_typeName_1, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);break;
			}
			return kresult;
		}
	}
}
