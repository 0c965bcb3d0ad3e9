/*
 * Rewrites s-expression trees with four pattern rules, one chosen by closureid when apply runs.
 * apply matches its argument list against the chosen rule's pattern to get a frame of bindings,
 * then evaluates that rule's body in the closure's environment extended by that frame. Two rules
 * accept a VbSubDecl node with seven fields and return a rebuilt node. One adds statements to the
 * node's body and passes it to ChangeRubyEventParamsToWfcEvents; the other swaps its argument list
 * and prepends a guarded Def. The other two rules take a single argument and forward it to
 * ArrowRes or ChangeCalleventparams. When exp is CallXOperator, the VbSubDecl rules run through
 * flatmap, which calls back into call with a label.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq
{
	[System.Serializable]
	public class RuleClosure4 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Pattern for rule 3: accepts an argument list of exactly one element and binds that
		/// element to X in a new frame. Otherwise it returns the empty stream, which apply treats
		/// as a failed match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeSingleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts from the empty frame, so the result holds only what this pattern binds.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True only when exp has exactly one element: nil fails the first test, and a non-nil
			// cdr means two or more. For example, (a) binds X to a, while () and (a b) both give
			// the empty stream.
			if (!((System.Object) exp == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((System.Object) exp.cdr == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// addBinding returns the extended frame, so the result has to be assigned back to
				// cframe.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				// Compared by reference in apply, so this exact object signals "no match".
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of rule 3: looks up X in the frame-extended environment and applies ArrowRes to a
		/// one-element list holding it. The argument is built as (X) by consing X onto nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Pattern for rule 2: accepts exactly one argument and hands it to ExtractFunctorFrame,
		/// which checks it is a VbSubDecl node with seven fields.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractHeadFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Same one-element test as in MakeSingleFrame: nil, or any list with a cdr, gives the
			// empty stream.
			if (!((System.Object) exp == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((System.Object) exp.cdr == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// Passes the empty frame on, so ExtractFunctorFrame and BindRuleFields add every
				// binding this rule uses.
				return ExtractFunctorFrame(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Second stage of rule 2's match. wfeFunctorCheckExpression is asked to check exp against
		/// the functor VbSubDecl, and a non-null result counts as a match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractFunctorFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exp is reassigned to the checker's result, so the cast and cdr below act on what the
			// checker returned, not on the original argument.
			if ((System.Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDecl)) != null)
			{
				// cdr drops the functor and leaves the node's positional fields for
				// BindRuleFields.
				return BindRuleFields(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the seven positional fields of a VbSubDecl node in order: Modifiers, Type,
		/// MethodName, Args, Imps, Body, HandlesName. EvaluateRule reads all seven names later, so
		/// this order must match the order in which it rebuilds the node.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exact arity check: six or eight fields give the empty stream, so every car below
			// exists.
			if (exp.Length() == 7)
			{
				// Each step binds the current car and then advances exp by one cdr; with seven
				// fields, the seventh car is read on the final step.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Modifiers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.MethodName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Imps, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Body, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				// The seventh field is bound as HandlesName here. BindExtendedRuleFields binds the
				// same position as Handles, and each body reads its own name.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.HandlesName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				// The cframe returned here is a Flowable, and apply adjoins its head to the
				// environment.
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of rule 2. It first replaces the Body binding with a Seq of a Rem call, two Def
		/// forms that each take an Integer, and the original body statements. It then rebuilds the
		/// VbSubDecl from the bound fields and returns Seq over a ChangeRubyEventParamsToWfcEvents
		/// call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The Seq's list is (Rem(...), Def(ListItemI, Integer(), ListItemG), Def(ListItemJ,
			// Integer(), ListItemG)) followed by the old Body's elements. crossAppend onto nil
			// splices those elements in rather than nesting Body as one item. setVariable
			// overwrites Body in place, so the rebuild below sees the new value. CachedListH is
			// built once as a one-element list and then reused from the static field.
			env.setVariable(SymbolRegistry.Body, env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.Rem).apply(((System.Object) SymbolAtomTable.CachedListH != null ? SymbolAtomTable.CachedListH : (SymbolAtomTable.CachedListH = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemH, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Def).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemI).crossCons(env.lookupVariable(SymbolRegistry.Integer).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null,
	globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemG).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Def).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemJ).crossCons(env.lookupVariable(SymbolRegistry.Integer).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null,
	globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemG).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Body).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)).forceAllSolutions();
			// ChangeRubyEventParamsToWfcEvents gets two arguments: a Segment of two VbArg forms,
			// and the VbSubDecl rebuilt from the seven bound names with the updated Body. The node
			// keeps the original Args. The first VbArg holds FALSE, Object() and NilOperand; the
			// second holds FALSE, Constructor over the cached list K, and ListItemC. Seq then
			// wraps that single call.
			return env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.VbArg).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(SymbolRegistry.Object).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null,
	globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.NilOperand).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.VbArg).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply(((System.Object) SymbolAtomTable.CachedListK != null ? SymbolAtomTable.CachedListK : (SymbolAtomTable.CachedListK = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemK, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null,
	globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemC).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons(env.lookupVariable(SymbolRegistry.HandlesName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null,
	globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Pattern for rule 1: accepts exactly one argument and binds it to Exp. Any other length
		/// gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeAntecedentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Same one-element test as the other patterns, e.g. (e) matches while () and (e f) do
			// not.
			if (!((System.Object) exp == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((System.Object) exp.cdr == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Exp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of rule 1. It first defines ColArgs in the frame-extended environment as NewKeyword
		/// applied to a Constructor over the cached list L and a ParamKeyword form, and forces the
		/// result. It then returns ChangeCalleventparams applied to (Exp ColArgs).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineRuleVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.ColArgs, env.lookupVariable(SymbolRegistry.NewKeyword).apply(env.lookupVariable(SymbolRegistry.Constructor).apply(((System.Object) SymbolAtomTable.CachedListL != null ? SymbolAtomTable.CachedListL : (SymbolAtomTable.CachedListL = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemL, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			// ColArgs must be defined above before this lookup reads it.
			return env.lookupVariable(SymbolRegistry.ChangeCalleventparams).apply(env.lookupVariable(SymbolRegistry.Exp).crossCons(env.lookupVariable(SymbolRegistry.ColArgs).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Pattern for rule 0: accepts exactly one argument and passes it to
		/// ExtractBodyFunctorFrame. It differs from ExtractHeadFrame only in ending at
		/// BindExtendedRuleFields.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractBodyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Same one-element test as the other patterns.
			if (!((System.Object) exp == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((System.Object) exp.cdr == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return ExtractBodyFunctorFrame(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks the argument against the functor VbSubDecl, as ExtractFunctorFrame does, and
		/// passes the node's fields after the functor to BindExtendedRuleFields.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractBodyFunctorFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exp is reassigned to the checker's result, and a null result makes the match fail.
			if ((System.Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDecl)) != null)
			{
				return BindExtendedRuleFields(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the same seven positional fields as BindRuleFields, except that the seventh
		/// becomes Handles, which is the name ProcessAssertion reads when it rebuilds the node.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExtendedRuleFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly seven fields are required; any other count gives the empty stream.
			if (exp.Length() == 7)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Modifiers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.MethodName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Imps, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Body, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				// The seventh field is bound as Handles, not HandlesName.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Handles, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of rule 0, run in order because each step reads names set by earlier ones. It
		/// defines NewArgs as a Segment of two VbArg forms, and takes LastRowArg and LastColArg
		/// from the original Args through SegmentRef with ListItemG and ListItemM. It gets their
		/// names through GetArgName, and forces each result. It then rewrites Body twice and
		/// returns a VbSubDecl that uses NewArgs in place of Args.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessAssertion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.NewArgs, env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.VbArg).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply(((System.Object) SymbolAtomTable.CachedListA != null ? SymbolAtomTable.CachedListA : (SymbolAtomTable.CachedListA = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemA, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null,
	globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.NilOperand).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.VbArg).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply(((System.Object) SymbolAtomTable.CachedListL != null ? SymbolAtomTable.CachedListL : (SymbolAtomTable.CachedListL = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemL, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null,
	globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemC).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.LastRowArg, env.lookupVariable(SymbolRegistry.SegmentRef).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemG).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.LastColArg, env.lookupVariable(SymbolRegistry.SegmentRef).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemM).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.LastRowVarName, env.lookupVariable(SymbolRegistry.GetArgName).apply(env.lookupVariable(SymbolRegistry.LastRowArg).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.LastColVarName, env.lookupVariable(SymbolRegistry.GetArgName).apply(env.lookupVariable(SymbolRegistry.LastColArg).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// Replaces Body with a Seq whose first element is Def(LastRowVarName, Object(),
			// Conditional(...)), followed by the old body statements spliced in by crossAppend.
			// The Conditional tests NotEqual of the dotted pair (Id over cached list N, Id of
			// LastRowVarName) against ListItemF. When true, it runs a Funcall on the dotted pair
			// (Id of NewEventObjectName, Id over cached list O) with ListItemG and another dotted
			// pair. Otherwise it yields Nothing(). NewEventObjectName is not bound in this file,
			// so it must already be present in the environment.
			env.setVariable(SymbolRegistry.Body, env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.Def).apply(env.lookupVariable(SymbolRegistry.LastRowVarName).crossCons(env.lookupVariable(SymbolRegistry.Object).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null,
	globals).crossCons(env.lookupVariable(SymbolRegistry.Conditional).apply(env.lookupVariable(SymbolRegistry.NotEqual).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(((System.Object) SymbolAtomTable.CachedListN != null ? SymbolAtomTable.CachedListN : (SymbolAtomTable.CachedListN = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemC, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null,
	globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.LastRowVarName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemF).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null,
	globals).crossCons(env.lookupVariable(SymbolRegistry.Funcall).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.NewEventObjectName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(((System.Object) SymbolAtomTable.CachedListO != null ? SymbolAtomTable.CachedListO : (SymbolAtomTable.CachedListO = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemO, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null,
	globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemG).crossCons(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(((System.Object) SymbolAtomTable.CachedListN != null ? SymbolAtomTable.CachedListN : (SymbolAtomTable.CachedListN = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemC, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null,
	globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(((System.Object) SymbolAtomTable.CachedListP != null ? SymbolAtomTable.CachedListP : (SymbolAtomTable.CachedListP = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemP, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null,
	globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Nothing).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null,
	globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Body).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// Passes the Body from the previous step, together with LastColVarName and a dotted
			// pair of Ids over cached lists N and Q, to ChangeArgReference, and stores the result
			// back into Body. This has to run after the Def above so that the prepended statement
			// is passed to ChangeArgReference too.
			env.setVariable(SymbolRegistry.Body, env.lookupVariable(SymbolRegistry.ChangeArgReference).apply(env.lookupVariable(SymbolRegistry.LastColVarName).crossCons(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(((System.Object) SymbolAtomTable.CachedListN != null ? SymbolAtomTable.CachedListN : (SymbolAtomTable.CachedListN = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemC, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null,
	globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(((System.Object) SymbolAtomTable.CachedListQ != null ? SymbolAtomTable.CachedListQ : (SymbolAtomTable.CachedListQ = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemQ, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null,
	globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
			// Rebuilds the node with NewArgs in the fourth position and Handles in the seventh.
			// The other fields are the values bound by BindExtendedRuleFields, except Body, which
			// holds the rewritten value.
			return env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(env.lookupVariable(SymbolRegistry.NewArgs).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons(env.lookupVariable(SymbolRegistry.Handles).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals);
		}
		/// <summary>
		/// Callback for the flatmap path in apply: label 1 runs EvaluateRule and label 0 runs
		/// ProcessAssertion, each for one frame drawn from the match stream. state[0] carries the
		/// Globals that apply packed into the GenericInternalFunction.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(System.Int32 label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			// Any other label leaves value null, and null is returned.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
			switch (label)
			{
				case 1:
					// The frame arrives as the head of arg and is adjoined to the closure's
					// environment. The result goes through the static
					// InternalFunction.addjoinresult before use, so it is shared by every closure
					// that writes that field.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					// Same body that apply runs directly for closureid 2 when exp is not
					// CallXOperator.
					value = EvaluateRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 0:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					// Same body that apply runs directly for closureid 0 when exp is not
					// CallXOperator.
					value = ProcessAssertion(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
			}
			return value;
		}
		/// <summary>
		/// Selects which of the four rules apply runs: 3, 2, 1 or 0. It is set by the constructor
		/// and carried over by getcopy.
		/// </summary>
		public System.Int32 closureid = 0;
		/// <summary>
		/// The globals parameter is not stored; only env goes to the base class, where apply and
		/// call read it as env.
		/// </summary>
		public RuleClosure4(System.Int32 cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Entry point: runs the rule chosen by closureid against args. exp chooses between direct
		/// evaluation and the flatmap path, and also chooses what a failed match returns.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
			// Stays null unless one of the four cases runs, so the empty-stream check below does
			// not fire for an unknown id and null is returned.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable joinresult = null;
			switch (closureid)
			{
				// Rule 3: a single argument is forwarded to ArrowRes.
				case 3:
					joinresult = MakeSingleFrame(args, env, globals);
					// theEmptyStream is tested by reference, the same object that every pattern
					// method returns on failure.
					if (!((System.Object) joinresult == (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// Only the head of the match result is used as the frame.
						value = EvaluateHeadCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) joinresult.getHead()), globals);
					}
					break;
				// Rule 2: a VbSubDecl node is rebuilt by EvaluateRule.
				case 2:
					joinresult = ExtractHeadFrame(args, env, globals);
					if (!((System.Object) joinresult == (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// For any exp other than CallXOperator, the body is evaluated at once
						// against the first frame.
						if ((System.Object) exp != (System.Object) SymbolRegistry.CallXOperator)
						{
							value = EvaluateRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) joinresult.getHead()), globals);
						}
						else
						{
							// With CallXOperator, the body instead runs for each element of the
							// match stream, through call with label 1 and the globals in state[0].
							value = joinresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new System.Object[] { globals}));
						}
					}
					break;
				// Rule 1: a single argument is passed with ColArgs to ChangeCalleventparams.
				case 1:
					joinresult = MakeAntecedentFrame(args, env, globals);
					if (!((System.Object) joinresult == (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						value = DefineRuleVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) joinresult.getHead()), globals);
					}
					break;
				// Rule 0: a VbSubDecl node gets new arguments and a rewritten body from
				// ProcessAssertion.
				case 0:
					joinresult = ExtractBodyFrame(args, env, globals);
					if (!((System.Object) joinresult == (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// Same split as rule 2: direct evaluation, or flatmap through call with
						// label 0 when exp is CallXOperator.
						if ((System.Object) exp != (System.Object) SymbolRegistry.CallXOperator)
						{
							value = ProcessAssertion(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) joinresult.getHead()), globals);
						}
						else
						{
							value = joinresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new System.Object[] { globals}));
						}
					}
					break;
			}
			// Failed match. The result depends on exp: CallXOperator gets the empty stream, a
			// symbol comes back as itself, and anything else throws.
			if ((System.Object) joinresult == (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if ((System.Object) exp == (System.Object) SymbolRegistry.CallXOperator)
				{
					// Under CallXOperator, a failed match yields the empty stream.
					value = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if ((System.Object) exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// A symbol atom is returned unchanged.
					value = exp;
				}
				else
				{
					// Any other exp raises OutOfTheLanguageException carrying exp.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			// On success this is the rule body's result; for an unknown closureid it is null.
			return value;
		}
		
		/// <summary>
		/// Makes a closure that runs the same rule but is bound to the given environment; globals
		/// is passed as null, which the constructor ignores.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleClosure4(closureid, env, null);
		}
	}
}
