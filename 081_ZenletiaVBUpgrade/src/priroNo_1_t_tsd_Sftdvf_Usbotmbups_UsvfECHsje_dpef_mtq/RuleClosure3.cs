/*
 * Holds four rewrite rules in one closure type, picked by closureid, and each rule matches its
 * argument list against an s-expression pattern. When a rule matches, it builds a replacement
 * expression by applying functions looked up in the environment. Two rules take a Sub declaration
 * with exactly seven operands and wrap it with sender and event-args parameters; one of them first
 * rewrites the body four times. The other two rules take a call form headed by CallKeyword or
 * FuncallKeyword and pass the call, with a newly built constructor expression, to
 * ChangeCallEventParams. Matching runs Match methods and then Bind methods, which return a frame
 * of bindings or the empty stream, and apply adjoins the first frame onto the closure's
 * environment before a Convert method reads the bound names. Lazy alternatives and continuations
 * go through call, keyed by integer labels that must stay in step with the labels passed to
 * GenericPromise and GenericInternalFunction.
 */
using CachedCompounds = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq.CachedCompounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UsvfECHsje_dpef_mtq
{
	/// <summary>
	/// Serializable closure whose behaviour is fixed by closureid; apply dispatches on it, and
	/// getcopy keeps it when the closure is rebound to another environment.
	/// </summary>
	[System.Serializable]
	public class RuleClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		
		/// <summary>
		/// Entry matcher for rule 3. It goes on only when the argument list has exactly one
		/// element, then hands that element to MatchLocationEventSubDecl with an empty frame. For
		/// example, args (x) proceeds, while () or (x y) yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLocationEventArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matching starts from the empty frame, and only BindLocationEventSubDecl adds
			// bindings to it.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// exp is already known to be non-nil, so a nil cdr means the list holds exactly one
			// item.
			if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return this.MatchLocationEventSubDecl(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car)), cframe, env, globals);
			}
			else
			{
				// theEmptyStream is the failure signal that apply compares against by reference.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Checks that the single argument is a compound headed by VbSubDeclKeyword.
		/// wfeFunctorCheckExpression returns the expression when the check passes and null
		/// otherwise, and its result replaces exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLocationEventSubDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolTable2.VbSubDeclKeyword)))) != null)
			{
				// The functor is dropped here, so only the seven operands reach the binder.
				return this.BindLocationEventSubDecl(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the seven operands of a Sub declaration, in order, to Modifiers, Type, MethodName,
		/// Args, Imps, Body and HandlesName, and returns the resulting frame as a single solution.
		/// The binding order must match the order in which ConvertLocationEventSubDecl rebuilds the
		/// declaration.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLocationEventSubDecl(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The length test guards all seven car/cdr steps below. With six or eight operands the
			// whole match fails, so no partial frame is ever returned.
			if ((exp.Length() == 7))
			{
				// Each addBinding result is reassigned to cframe, and exp moves one cell after
				// every binding so that the next car is the next operand.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Modifiers, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Type, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.MethodName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Args, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Imps, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Body, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.HandlesName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				// The frame itself is returned as the match result, and callers read it back
				// through getHead.
				return cframe;
			}
			else
			{
				// Any operand count other than seven makes this rule fail.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rewrites a matched Sub declaration. It first defines EventArgsName, then rewrites Body
		/// four times, then rebuilds the declaration with the new body and wraps it, together with
		/// a sender parameter and an event-args parameter, in a SeqKeyword form. The env passed in
		/// must hold all seven bindings from BindLocationEventSubDecl as well as the helper
		/// functions named in SymbolTable2. Each apply here passes null as its expression argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertLocationEventSubDecl(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolTable2.EventArgsName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(CachedCompounds.EventArgsName))))).forceAllSolutions();
			// EventArgsName is defined before this point because each of the four StringAppend
			// calls looks it up. This first rewrite passes ChangeEventParam four values: the
			// result of GetEventNameAt on ZeroValue, the Args list and StartLocationName; a
			// VariantKeyword form built with no arguments; EventArgsName joined with
			// StartLocationSuffix; and the current Body. The result replaces Body.
			env.setVariable(SymbolTable2.Body, env.lookupVariable(SymbolTable2.ChangeEventParam).apply(env.lookupVariable(SymbolTable2.GetEventNameAt).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedCompounds.ZeroValue)).crossCons(env.lookupVariable(SymbolTable2.Args).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedCompounds.StartLocationName)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolTable2.VariantKeyword).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolTable2.StringAppend).apply(env.lookupVariable(SymbolTable2.EventArgsName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedCompounds.StartLocationSuffix)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)).forceAllSolutions();
			// Same shape as the step above, but with OneValue, OffSetName, an IntegerKeyword form
			// and OffSetSuffix. It reads the Body written by the step above, so the rewrites build
			// on each other and their order decides what each ChangeEventParam call sees.
			env.setVariable(SymbolTable2.Body, env.lookupVariable(SymbolTable2.ChangeEventParam).apply(env.lookupVariable(SymbolTable2.GetEventNameAt).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedCompounds.OneValue)).crossCons(env.lookupVariable(SymbolTable2.Args).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedCompounds.OffSetName)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolTable2.IntegerKeyword).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolTable2.StringAppend).apply(env.lookupVariable(SymbolTable2.EventArgsName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedCompounds.OffSetSuffix)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)).forceAllSolutions();
			// Third rewrite, with TwoValue, NewLocationName, a VariantKeyword form and
			// NewLocationSuffix; it again works on the Body from the step before.
			env.setVariable(SymbolTable2.Body, env.lookupVariable(SymbolTable2.ChangeEventParam).apply(env.lookupVariable(SymbolTable2.GetEventNameAt).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedCompounds.TwoValue)).crossCons(env.lookupVariable(SymbolTable2.Args).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedCompounds.NewLocationName)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolTable2.VariantKeyword).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolTable2.StringAppend).apply(env.lookupVariable(SymbolTable2.EventArgsName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedCompounds.NewLocationSuffix)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)).forceAllSolutions();
			// Fourth rewrite, with ThreeValue, ApproximatePositionName, an IntegerKeyword form and
			// ApproximatePositionSuffix. After it, Body holds the result of all four rewrites in
			// turn.
			env.setVariable(SymbolTable2.Body, env.lookupVariable(SymbolTable2.ChangeEventParam).apply(env.lookupVariable(SymbolTable2.GetEventNameAt).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedCompounds.ThreeValue)).crossCons(env.lookupVariable(SymbolTable2.Args).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedCompounds.ApproximatePositionName)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolTable2.IntegerKeyword).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolTable2.StringAppend).apply(env.lookupVariable(SymbolTable2.EventArgsName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedCompounds.ApproximatePositionSuffix)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)).forceAllSolutions();
			// Applies SeqKeyword to one item: the result of ChangeRubyEventParamsToWfcEvents
			// applied to two items. The first item is a Segment of two VbArgKeyword forms; each is
			// FALSE, then a ConstructorKeyword form on NewEventSenderArg or NewEventArgs, then the
			// cached EventSenderName or EventArgsName. The second item is VbSubDeclKeyword applied
			// to the seven bound parts in their matched order, with Body now the rewritten one.
			return env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(SymbolTable2.Segment).apply(env.lookupVariable(SymbolTable2.VbArgKeyword).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(env.lookupVariable(SymbolTable2.NewEventSenderArg).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedCompounds.EventSenderName)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolTable2.VbArgKeyword).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(env.lookupVariable(SymbolTable2.NewEventArgs).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedCompounds.EventArgsName)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolTable2.VbSubDeclKeyword).apply(env.lookupVariable(SymbolTable2.Modifiers).crossCons(env.lookupVariable(SymbolTable2.Type).crossCons(env.lookupVariable(SymbolTable2.MethodName).crossCons(env.lookupVariable(SymbolTable2.Args).crossCons(env.lookupVariable(SymbolTable2.Imps).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(env.lookupVariable(SymbolTable2.HandlesName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
		}
		
		/// <summary>
		/// Entry matcher for rule 2. A one-element argument list binds that element to Exp; the
		/// call shape is not checked here but later, in BuildAddNewParams.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddNewCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// The list must hold exactly one element: non-nil with a nil cdr.
			if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Exp, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Defines NewParams from BuildAddNewParams, then applies ChangeCallEventParams to the
		/// bound Exp and that value. When the call pattern does not match, NewParams is the empty
		/// list instead of a failure, so this rule still returns whatever ChangeCallEventParams
		/// builds from an empty parameter list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertAddNewCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolTable2.NewParams, this.BuildAddNewParams(env, globals)))).forceAllSolutions();
			// Exp and NewParams are passed, in that order, as a two-element list.
			return env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(env.lookupVariable(SymbolTable2.Exp).crossCons(env.lookupVariable(SymbolTable2.NewParams).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
		}
		
		/// <summary>
		/// Matches the head of Exp against a call pattern: CallKeyword or FuncallKeyword, followed
		/// by at least a function reference. On a match it returns a NewKeyword form whose parts
		/// are a ConstructorKeyword form on the OnAddNewEventArgsTypeName compound and a
		/// ParamKeyword form with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAddNewParams(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead takes the first value of the Exp binding, which is the single argument bound
			// in MatchAddNewCallArgs.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolTable2.Exp).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// This match starts from its own empty frame, apart from the frame that bound Exp.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// The result is a stream of frames. Anything other than the empty stream counts as a
			// match, and only its first frame is used below.
			if ((((result = this.MatchAddNewCall(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				// The env parameter is reassigned, so every later lookup in this method sees the
				// adjoined FunctionRef and Rest bindings.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead())));
				// The constructor compound is built on first use and stored in
				// EventCompoundSlot40, so later calls reuse that instance instead of building a
				// new list.
				return env.lookupVariable(SymbolTable2.NewKeyword).apply(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(((CachedCompounds.EventCompoundSlot40 != null) ? CachedCompounds.EventCompoundSlot40 : (CachedCompounds.EventCompoundSlot40 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedCompounds.OnAddNewEventArgsTypeName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolTable2.ParamKeyword).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
			}
			else
			{
				result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// No match yields the empty list, not theEmptyStream, so ConvertAddNewCall carries
				// on with it.
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			}
		}
		
		/// <summary>
		/// wfeCheckExpression must return a compound, and null means failure. The compound's
		/// elements are then matched as a list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddNewCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				// The checked value is cast to a Compound, since wfeCheckExpression hands it back
				// as a Sexp.
				return this.MatchAddNewCallList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the list head against the keyword alternatives. For every frame that succeeds,
		/// it continues with the tail through label 4 of call, which runs BindAddNewCallTail. An
		/// empty list fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddNewCallList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// flatmap passes each head frame to the label-4 continuation as arg. The state
				// array holds exp.cdr, env and globals in that order, matching how case 4 of call
				// unpacks them.
				return this.MatchAddNewCallHead(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car)), cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 4, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires the tail after the keyword to have at least one element, binds that element to
		/// FunctionRef, then binds everything after it to Rest. For (Call f a b), the tail (f a b)
		/// gives FunctionRef f and Rest over (a b); (Call) has an empty tail and fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAddNewCallTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.FunctionRef, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// exp already points one cell past the FunctionRef element here; the same list goes in
			// as both arguments.
			return this.BindAddNewCallRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Rest to a SegmentAtom over the remaining list, which may be empty, so this step
		/// never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAddNewCallRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The assignment expression yields the extended frame, which is returned as the single
			// solution.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Rest, 
                ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
		}
		
		/// <summary>
		/// Tests CallKeyword now and FuncallKeyword lazily, then interleaves both result streams,
		/// so either keyword lets the pattern continue to the tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddNewCallHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The incoming frame is kept in scframe for the delayed alternative, so the label-3
			// branch starts from the same bindings as the first branch.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame scframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable head = null;
			
			head = this.MatchAddNewCallKeyword(exp, cframe, env, globals);
			// GenericPromise defers the FuncallKeyword test until interleave needs it. The state
			// order (exp, frame, env, globals) must match case 3 of call.
			return head.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 3, new object[] {exp, scframe, env, globals}));
		}
		
		/// <summary>
		/// Succeeds, returning the frame unchanged, when exp equals FuncallKeyword either directly
		/// or as the expression inside a typed expression. Otherwise it fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddNewFuncallKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// typedExpressionp is tested before getExpression, so getExpression is only reached
			// for typed expressions.
			if ((!exp.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolTable2.FuncallKeyword))) 
                    && (!((exp.typedExpressionp() 
                    && exp.getExpression().equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolTable2.FuncallKeyword))))))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// No bindings are added; the keyword only has to be present.
			return cframe;
		}
		
		/// <summary>
		/// Same test as MatchAddNewFuncallKeyword, but for CallKeyword; it also adds no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddNewCallKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((!exp.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolTable2.CallKeyword))) 
                    && (!((exp.typedExpressionp() 
                    && exp.getExpression().equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolTable2.CallKeyword))))))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Entry matcher for rule 1. It accepts the same shape as MatchLocationEventArgs: a single
		/// Sub declaration with seven operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// Exactly one argument is needed, checked as non-nil with a nil cdr.
			if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return this.MatchEventSubDecl(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car)), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Tests that the argument is a compound headed by VbSubDeclKeyword, then passes on its
		/// operands without the functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventSubDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolTable2.VbSubDeclKeyword)))) != null)
			{
				return this.BindEventSubDecl(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the same seven names in the same order as BindLocationEventSubDecl, and
		/// ConvertEventSubDecl reads them back in that order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEventSubDecl(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly seven operands are needed, or the rule fails before any binding is made.
			if ((exp.Length() == 7))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Modifiers, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Type, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.MethodName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Args, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Imps, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Body, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.HandlesName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rebuilds the matched Sub declaration unchanged and wraps it in the same SeqKeyword and
		/// ChangeRubyEventParamsToWfcEvents form as the last step of ConvertLocationEventSubDecl.
		/// It makes no Body rewrites and defines no EventArgsName variable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertEventSubDecl(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The Segment of two VbArgKeyword forms and the rebuilt VbSubDeclKeyword form are the
			// two arguments of ChangeRubyEventParamsToWfcEvents, and SeqKeyword gets that result
			// as its only argument.
			return env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(SymbolTable2.Segment).apply(env.lookupVariable(SymbolTable2.VbArgKeyword).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(env.lookupVariable(SymbolTable2.NewEventSenderArg).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedCompounds.EventSenderName)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolTable2.VbArgKeyword).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(env.lookupVariable(SymbolTable2.NewEventArgs).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedCompounds.EventArgsName)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolTable2.VbSubDeclKeyword).apply(env.lookupVariable(SymbolTable2.Modifiers).crossCons(env.lookupVariable(SymbolTable2.Type).crossCons(env.lookupVariable(SymbolTable2.MethodName).crossCons(env.lookupVariable(SymbolTable2.Args).crossCons(env.lookupVariable(SymbolTable2.Imps).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(env.lookupVariable(SymbolTable2.HandlesName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
		}
		
		/// <summary>
		/// Entry matcher for rule 0: a one-element argument list binds that element to Exp, and the
		/// call shape is checked later in BuildClassicWriteParams.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassicWriteCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// The same single-element test as the other entry matchers.
			if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Exp, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Defines NewParams from BuildClassicWriteParams, then passes Exp and NewParams to
		/// ChangeCallEventParams, in the same way as ConvertAddNewCall. A failed inner match again
		/// gives an empty NewParams instead of a failure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertClassicWriteCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolTable2.NewParams, this.BuildClassicWriteParams(env, globals)))).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(env.lookupVariable(SymbolTable2.Exp).crossCons(env.lookupVariable(SymbolTable2.NewParams).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
		}
		
		/// <summary>
		/// Matches the head of Exp against a call form with at least four operands after the
		/// keyword. On a match it builds a NewKeyword form whose constructor names
		/// ClassicWriteEventArgsTypeName and whose ParamKeyword form holds the evaluated
		/// BookmarkParam, ColParam and ValueParam.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildClassicWriteParams(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolTable2.Exp).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// Only the first frame of a non-empty match is used.
			if ((((result = this.MatchClassicWriteCall(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				// Adjoining makes BookmarkParam, ColParam and ValueParam visible to the lookups
				// below.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead())));
				// Each of the three bound expressions goes to Eval along with env.optimize(),
				// which is called again for each one. The constructor compound is cached in
				// EventCompoundSlot41 on first use.
				return env.lookupVariable(SymbolTable2.NewKeyword).apply(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(((CachedCompounds.EventCompoundSlot41 != null) ? CachedCompounds.EventCompoundSlot41 : (CachedCompounds.EventCompoundSlot41 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedCompounds.ClassicWriteEventArgsTypeName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolTable2.ParamKeyword).apply(env.lookupVariable(SymbolTable2.Eval).apply(env.lookupVariable(SymbolTable2.BookmarkParam).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.optimize())).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolTable2.Eval).apply(env.lookupVariable(SymbolTable2.ColParam).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.optimize())).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolTable2.Eval).apply(env.lookupVariable(SymbolTable2.ValueParam).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.optimize())).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
			}
			else
			{
				result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// Without a match, NewParams becomes the empty list.
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			}
		}
		
		/// <summary>
		/// wfeCheckExpression must return a compound, and null means failure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassicWriteCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return this.MatchClassicWriteCallList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the head through the keyword alternatives, then continues with the tail through
		/// call label 1, which runs BindClassicWriteCallTail. An empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassicWriteCallList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The state order exp.cdr, env, globals matches how case 1 of call unpacks it.
				return this.MatchClassicWriteCallHead(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car)), cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 1, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the first four tail elements to FunctionRef, BookmarkParam, ColParam and
		/// ValueParam, failing as soon as the list runs out, then binds what is left to Rest. For
		/// (Call w b c v x), the tail gives FunctionRef w, BookmarkParam b, ColParam c, ValueParam
		/// v and Rest over (x). A three-element tail fails at the fourth check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClassicWriteCallTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// boolResult is recomputed before each step because exp moves one cell after each
			// binding.
			bool boolResult = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!boolResult)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.FunctionRef, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			boolResult = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!boolResult)
			{
				// The second tail element becomes BookmarkParam, which BuildClassicWriteParams
				// later evaluates.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.BookmarkParam, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			boolResult = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!boolResult)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.ColParam, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			boolResult = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!boolResult)
			{
				// After this binding, exp is the list after the fourth element, possibly empty.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.ValueParam, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The remainder goes to Rest even when it is empty, so from this point the match
			// succeeds.
			return this.BindClassicWriteCallRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same as BindAddNewCallRest: wraps the remainder in a SegmentAtom bound to Rest and
		/// returns the frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClassicWriteCallRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Rest, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
		}
		
		/// <summary>
		/// Interleaves the CallKeyword test with a delayed FuncallKeyword test through call label
		/// 0. Both tests start from the same incoming frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassicWriteCallHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame scframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable head = null;
			
			head = this.MatchClassicWriteCallKeyword(exp, cframe, env, globals);
			// The state order (exp, frame, env, globals) must agree with case 0 of call.
			return head.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 0, new object[] {exp, scframe, env, globals}));
		}
		
		/// <summary>
		/// Succeeds with the unchanged frame when exp is FuncallKeyword, either bare or inside a
		/// typed expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassicWriteFuncallKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((!exp.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolTable2.FuncallKeyword))) 
                        && (!((exp.typedExpressionp() 
                        && exp.getExpression().equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolTable2.FuncallKeyword))))))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// CallKeyword counterpart of MatchClassicWriteFuncallKeyword; it adds no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassicWriteCallKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((!exp.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolTable2.CallKeyword))) 
                        && (!((exp.typedExpressionp() 
                        && exp.getExpression().equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolTable2.CallKeyword))))))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Runs a delayed step by label. Labels 0 and 3 are the FuncallKeyword promises, whose
		/// state holds the expression, frame, environment and globals. Labels 1 and 4 are tail
		/// continuations, where arg is the frame from the head match. Labels 2 and 5 are
		/// per-solution conversions, whose state holds only globals.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

			// The labels here must stay in step with the numbers passed to GenericPromise and
			// GenericInternalFunction in the matchers and in apply.
			switch (label)
			{
				case 5:
					 // Adjoins the solution's frame onto this closure's own environment and stores
					 // the result in the static InternalFunction.addjoinresult. That field is read
					 // on the next line.
					 Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
					result = ConvertLocationEventSubDecl(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
					break;
				// state[0] is the tail list, state[1] the environment and state[2] globals, and
				// arg is the frame made by the head match.
				case 4:
					
					result = BindAddNewCallTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
					break;
				// Promise state keeps the original frame in slot 1, so the FuncallKeyword test
				// does not see bindings from the CallKeyword branch.
				case 3:
					
					result = MatchAddNewFuncallKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
					break;
				// Works as case 5 does, but converts with ConvertEventSubDecl for rule 1.
				case 2:
					 Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
					result = ConvertEventSubDecl(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
					break;
				// Tail continuation for rule 0, using the same slot order as case 4.
				case 1:
					
					result = BindClassicWriteCallTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
					break;
				// Delayed FuncallKeyword test for rule 0, using the same slot order as case 3.
				case 0:
					
					result = MatchClassicWriteFuncallKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
					break;
			}

			// result stays null when the label is none of 0 to 5.
			return result;
		}
		
		
		/// <summary>
		/// Picks the rule that apply runs: 0 is the ClassicWrite rule, 1 the EventSubDecl rule, 2
		/// the AddNew rule and 3 the LocationEventSubDecl rule.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Stores the rule id. The environment goes to the base class, and globals is not kept.
		/// </summary>
		public RuleClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Runs the rule picked by closureid on args, and on a successful match returns the
		/// converted expression. When the match fails, the outcome depends on exp. CallXOperator
		/// gives the empty stream, a symbol atom is returned as is, and anything else raises
		/// OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret1 = null;
			// Each case either returns the conversion or breaks to the fallback below when its
			// match gives the empty stream.
			switch (this.closureid)
			{
				case 3:
					
					ret1 = this.MatchLocationEventArgs(args, env, globals);
					if ((ret1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// For any exp other than CallXOperator, only the first matching frame is
						// converted, at once.
						if ((exp != SymbolTable2.CallXOperator))
						{
							return this.ConvertLocationEventSubDecl(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(ret1.getHead()))), globals);
						}
						else
						{
							// Under CallXOperator, every frame of ret1 is converted lazily through
							// call label 5, so all solutions come back as a stream.
							return ret1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 5, new object[] {globals}));
						}
					}
					break;
				case 2:
					
					ret1 = this.MatchAddNewCallArgs(args, env, globals);
					if ((ret1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// Rule 2 converts only the first frame, whatever exp is.
						return this.ConvertAddNewCall(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(ret1.getHead()))), globals);
					}
					break;
				case 1:
					
					ret1 = this.MatchEventArgs(args, env, globals);
					if ((ret1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// Same choice as rule 3: the first solution is converted at once, or under
						// CallXOperator all solutions are converted through label 2.
						if ((exp != SymbolTable2.CallXOperator))
						{
							return this.ConvertEventSubDecl(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(ret1.getHead()))), globals);
						}
						else
						{
							return ret1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 2, new object[] {globals}));
						}
					}
					break;
				case 0:
					
					ret1 = this.MatchClassicWriteCallArgs(args, env, globals);
					if ((ret1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// Rule 0 also converts only the first frame, whatever exp is.
						return this.ConvertClassicWriteCall(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(ret1.getHead()))), globals);
					}
					break;
			}
			
			// Reached after a failed match.
			if ((ret1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Callers that pass CallXOperator get a failure as an empty stream instead of an
				// exception.
				if ((exp == SymbolTable2.CallXOperator))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// A bare symbol passes through unchanged as the result.
					if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
					{
						result = exp;
					}
					else
					{
						// Any other expression that does not match raises
						// OutOfTheLanguageException, which carries exp.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			
			return result;
		}

		
		/// <summary>
		/// Returns a new closure with the same closureid, bound to the given environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// globals is passed as null, which has no effect because the constructor does not keep
			// it.
			return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UsvfECHsje_dpef_mtq.RuleClosure3(this.closureid, env, null);
		}
	}
}
