/*
 * Rewrites Visible accesses on an indexed grid column term into Hidden accesses on a column
 * addressed by a computed name, or logs that the term was not upgraded. apply binds the incoming
 * argument to Expression, and EvaluateBranches tries three shapes in turn: a plain DotAtom read of
 * Visible on a Call of ItemKey over ColumnsKey over a This/Component pair; a CompoundAssign to
 * that same target; and a CompoundAssign to any two-part DotAtom. Each shape is matched by a chain
 * of Unwrap, Evaluate, Bind and Check methods. Each method peels one functor and adds bindings to
 * a Frame, and steps that resume after a sub-match go through call with a numeric label. The first
 * frame of the first matching shape is adjoined to the environment before the result is built. The
 * two column shapes finish in ifmethod, where the value of IsDesignMode selects either the rewrite
 * or the log call.
 */
#pragma warning disable 0162
#pragma warning disable 0219
#pragma warning disable 1591
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Maps {
	/// <summary>
	/// Every Bind and Check step returns either the extended Frame or KStream.theEmptyStream, so an
	/// empty stream at any point in a chain makes that whole shape fail.
	/// </summary>
	[Serializable()]
	public class SSDataWidgets_B_Column_Visible : ClosureAtom {
		/// <summary>
		/// The environment given here is read back in apply as this.env, the scope the argument
		/// pattern is matched in.
		/// </summary>
		public SSDataWidgets_B_Column_Visible(Environment env): 
			base(env)
		{
		}
		
		/// <summary>
		/// Entry point: args is the argument list the rule is applied to; the exp parameter is not
		/// read, and globals is passed on to every apply call.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			// The environment returned by mmpat must hold a binding for ExpressionSymbol, because
			// EvaluateBranches looks it up first.
			env = MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, this.env);
			return EvaluateBranches(env,globals);
		}


		/// <summary>
		/// Tries the three shapes in a fixed order and returns the first match's result, or
		/// Compound.nil when none matches. The second shape must run before the third: a compound
		/// assignment to the column-item Visible target has a two-element DotAtom on its left, so
		/// the third shape would also accept it and bind X to the whole Call form.
		/// </summary>
		public Flowable EvaluateBranches(Environment env,Globals globals) { 
			// The head of the Expression binding is the term that every shape is matched against.
			Sexp gendefinestemp = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
			Flowable frframe = null;
			// Each attempt starts from this same empty frame, so bindings from a failed attempt
			// never carry into the next one.
			Frame cframe = PairFrame.nil;
			// First shape: the Visible read with no assignment around it. Only the head frame of
			// the resulting stream is used, so if a term could match in several ways the later
			// frames are ignored.
			if (!((frframe = EvaluateFirstStep(gendefinestemp,cframe,env,globals)) == KStream.theEmptyStream)) {
				// Adjoining the frame makes This, Component, Index, Visible and Expression
				// available to EvaluateDefinitions through env.
				env = env.adjoin(((Frame)frframe.getHead()));
				return EvaluateDefinitions(env,globals);
			} else if (!((frframe = EvaluateSecondBranch(gendefinestemp,cframe,env,globals)) == KStream.theEmptyStream)) {
				env = env.adjoin(((Frame)frframe.getHead()));
				return DefineAndApplyClauses(env,globals);
			} else if (!((frframe = ResolveFirstForm(gendefinestemp,cframe,env,globals)) == KStream.theEmptyStream)) {
				// Third shape: any CompoundAssign whose target is a two-element DotAtom (bound to
				// X and Y) and whose value is one element Z. The result is Assign(Dot(ResArrow(X),
				// Id(HiddenKey)), Not(ForceType(Boolean(), Z))), so setting Visible becomes
				// setting Hidden to the negated value.
				env = env.adjoin(((Frame)frframe.getHead()));
				{Flowable gentempretval = env.lookupVariable(SymbolCatalog.AssignSymbol);Flowable genrecvar0160 = env.lookupVariable(SymbolCatalog.DotSymbol);Flowable genrecvar0162 = env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(((Compound) Compound.nil)),null,globals);Flowable genrecvar0163 = env.lookupVariable(SymbolCatalog.IdSymbol);Compound genrecvar0164;
				// MappingEntry030 is a shared static cache of the one-element list (HiddenKey).
				// The first caller builds and stores it, and later callers here and in ifmethod
				// labels 110 and 112 reuse the same Compound.
				if(!(ConstantValues.MappingEntry030==null)) genrecvar0164 = ConstantValues.MappingEntry030; else {genrecvar0164 = new Compound(((Sexp) ConstantValues.HiddenKey),((Compound) Compound.nil));ConstantValues.MappingEntry030 = genrecvar0164;}
				// Every argument list is built by crossCons onto Compound.nil, so each apply
				// receives a proper list; for example, Not receives the one-element list holding
				// the ForceType result.
				return gentempretval.apply(genrecvar0160.apply(genrecvar0162.crossCons(genrecvar0163.apply(genrecvar0164,null,globals).crossCons(((Compound) Compound.nil))),null,globals).crossCons(env.lookupVariable(SymbolCatalog.NotSymbol).apply(env.lookupVariable(SymbolCatalog.ForceTypeSymbol).apply(env.lookupVariable(SymbolCatalog.BooleanSymbol).apply(((Compound) Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.ZSymbol).crossCons(((Compound) Compound.nil))),null,globals).crossCons(((Compound) Compound.nil)),null,globals).crossCons(((Compound) Compound.nil))),null,globals);
				}
			}
			else {
				// No shape matched, so the result is the empty Compound rather than the empty
				// stream.
				frframe = PairFrame.nil;
				return Compound.nil;
			}
		}
		

		/// <summary>
		/// wfeFunctorCheckExpression gives null when exp is not a CompoundAssign form; otherwise
		/// its cdr is the argument list handed to EvaluateRestForms.
		/// </summary>
		public Flowable ResolveFirstForm(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.CompoundAssignSymbol)))==null) {
				return KStream.theEmptyStream;
			}
			else {
				return EvaluateRestForms(((Compound)(exp)).cdr,cframe,env,globals);
			}
		}
		

		/// <summary>
		/// Matches the first argument as the assignment target and defers the rest. Each frame that
		/// UnwrapFunctorRest yields is passed to call label 11 with exp.cdr, env and globals, which
		/// lands in BindSingleVariable. An empty argument list fails.
		/// </summary>
		public Flowable EvaluateRestForms(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (!(exp == Compound.nil)) {
				return UnwrapFunctorRest(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,11,new Object[] {exp.cdr,env,globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// The test holds only for a list of exactly one element. For example, (v) binds Z to v,
		/// while () and (v w) both give the empty stream.
		/// </summary>
		public Flowable BindSingleVariable(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (!(exp == Compound.nil ? true : !(((Compound)(exp.cdr)) == Compound.nil))) {
				{cframe = cframe.addBinding(new Binding(SymbolCatalog.ZSymbol,((Flowable) exp.car)));
				return cframe;
				}
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// The third shape's target must itself be a DotAtom form, and its arguments go to
		/// BindTwoVariables.
		/// </summary>
		public Flowable UnwrapFunctorRest(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotAtomSymbol)))==null) {
				return KStream.theEmptyStream;
			}
			else {
				return BindTwoVariables(((Compound)(exp)).cdr,cframe,env,globals);
			}
		}
		

		/// <summary>
		/// Accepts exactly two arguments, binding the first to X and the second to Y; any other
		/// length fails. Reassigning exp after each binding steps past that element and leaves exp
		/// at nil.
		/// </summary>
		public Flowable BindTwoVariables(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (((int) (double) (exp.Length())==(int) (double) (2))) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol,((Flowable) exp.car)));
				exp = ((Compound) exp.cdr);
				cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol,((Flowable) exp.car)));
				exp = ((Compound) exp.cdr);
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// Builds the second shape's result. ComponentRef, FinalComponentName and GridColumnName
		/// are defined in this order because later definitions look up earlier ones, and
		/// OppositiveValue is the negation of Value forced to Boolean. Example: with Index bound to
		/// 2, GridColumnName is StringAppend of FinalComponentName, UltraGridColumnKey and
		/// NumberToString(2).
		/// </summary>
		public Flowable DefineAndApplyClauses(Environment env,Globals globals) {
			((Sexp)env.defineVariable(SymbolCatalog.ComponentRefSymbol,env.lookupVariable(SymbolCatalog.DotAtomSymbol).apply(env.lookupVariable(SymbolCatalog.ThisSymbol).crossCons(env.lookupVariable(SymbolCatalog.ComponentSymbol).crossCons(((Compound) Compound.nil))),null,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.FinalComponentNameSymbol,env.lookupVariable(SymbolCatalog.AstToStringSymbol).apply(env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.ComponentSymbol).crossCons(((Compound) Compound.nil)),null,globals).crossCons(((Compound) Compound.nil)),null,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.GridColumnNameSymbol,env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.FinalComponentNameSymbol).crossCons(((Sexp) ConstantValues.UltraGridColumnKey).crossCons(env.lookupVariable(SymbolCatalog.NumberToStringSymbol).apply(env.lookupVariable(SymbolCatalog.IndexSymbol).crossCons(((Compound) Compound.nil)),null,globals).crossCons(((Compound) Compound.nil)))),null,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.OppositiveValueSymbol,env.lookupVariable(SymbolCatalog.NotSymbol).apply(env.lookupVariable(SymbolCatalog.ForceTypeSymbol).apply(env.lookupVariable(SymbolCatalog.BooleanSymbol).apply(((Compound) Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.ValueSymbol).crossCons(((Compound) Compound.nil))),null,globals).crossCons(((Compound) Compound.nil)),null,globals))).forceAllSolutions();
			// Each value of IsDesignMode is routed by ifinternalfunction back into ifmethod, with
			// label 112 (the Assign rewrite) or label 111 (the not-upgraded log).
			return env.lookupVariable(SymbolCatalog.IsDesignModeSymbol).flatmap(new ifinternalfunction(112,111,this,env,globals));
		}
		

		/// <summary>
		/// Second shape entry: frames from UnwrapSecondForm pass through call label 10, which binds
		/// Expression to the whole matched term so that the log branch can report it.
		/// </summary>
		public Flowable EvaluateSecondBranch(Sexp exp,Frame cframe,Environment env,Globals globals) {
			Flowable frret0224 = null;
			frret0224 = UnwrapSecondForm(exp,cframe,env,globals);
			return frret0224.flatmap(new GenericInternalFunction(this,10,new Object[] {exp,env,globals}));
		}
		

		/// <summary>
		/// Rebinds Expression to the full matched term; the frame already carries every pattern
		/// variable from the inner match.
		/// </summary>
		public Flowable BindExpression(Sexp exp,Frame cframe,Environment env,Globals globals) {
			{cframe = cframe.addBinding(new Binding(SymbolCatalog.ExpressionSymbol,((Flowable) exp)));
			return cframe;
			}
		}
		

		/// <summary>
		/// Requires a CompoundAssign form, whose argument list EvaluateSecondRest splits into
		/// target and value.
		/// </summary>
		public Flowable UnwrapSecondForm(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.CompoundAssignSymbol)))==null) {
				return KStream.theEmptyStream;
			}
			else {
				return EvaluateSecondRest(((Compound)(exp)).cdr,cframe,env,globals);
			}
		}
		

		/// <summary>
		/// The first argument is the target and is matched by UnwrapThirdForm. The rest go through
		/// call label 9 to BindNamedVariable, which requires exactly one value.
		/// </summary>
		public Flowable EvaluateSecondRest(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (!(exp == Compound.nil)) {
				return UnwrapThirdForm(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,9,new Object[] {exp.cdr,env,globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// Binds Value to the single right-hand argument; zero arguments or more than one fail, by
		/// the same one-element test as BindSingleVariable.
		/// </summary>
		public Flowable BindNamedVariable(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (!(exp == Compound.nil ? true : !(((Compound)(exp.cdr)) == Compound.nil))) {
				{cframe = cframe.addBinding(new Binding(SymbolCatalog.ValueSymbol,((Flowable) exp.car)));
				return cframe;
				}
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// The target must be a DotAtom whose first part is the indexed column call and whose
		/// single remaining part becomes Visible.
		/// </summary>
		public Flowable UnwrapThirdForm(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotAtomSymbol)))==null) {
				return KStream.theEmptyStream;
			}
			else {
				return EvaluateThirdRest(((Compound)(exp)).cdr,cframe,env,globals);
			}
		}
		

		/// <summary>
		/// The first element goes to UnwrapFourthForm, and the remaining elements go through call
		/// label 8.
		/// </summary>
		public Flowable EvaluateThirdRest(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (!(exp == Compound.nil)) {
				return UnwrapFourthForm(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,8,new Object[] {exp.cdr,env,globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// Binds Visible to the member name after the column call; only one such name is accepted.
		/// </summary>
		public Flowable BindSymbolVariable(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (!(exp == Compound.nil ? true : !(((Compound)(exp.cdr)) == Compound.nil))) {
				{cframe = cframe.addBinding(new Binding(SymbolCatalog.VisibleSymbol,((Flowable) exp.car)));
				return cframe;
				}
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// Requires a Call form; its callee is matched by UnwrapSixthForm and its arguments through
		/// call label 7.
		/// </summary>
		public Flowable UnwrapFourthForm(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.CallSymbol)))==null) {
				return KStream.theEmptyStream;
			}
			else {
				return EvaluateFourthRest(((Compound)(exp)).cdr,cframe,env,globals);
			}
		}
		

		/// <summary>
		/// The callee is matched first, then label 7 resumes in BindOperandVariable with the call's
		/// arguments.
		/// </summary>
		public Flowable EvaluateFourthRest(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (!(exp == Compound.nil)) {
				return UnwrapSixthForm(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,7,new Object[] {exp.cdr,env,globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// The call must carry exactly one argument, and it has to be a ParamList form; nothing is
		/// bound at this step.
		/// </summary>
		public Flowable BindOperandVariable(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (!(exp == Compound.nil ? true : !(((Compound)(exp.cdr)) == Compound.nil))) {
				return UnwrapFifthForm(exp.car,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// Unwraps the ParamList form and hands its contents to BindClauseVariable.
		/// </summary>
		public Flowable UnwrapFifthForm(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ParamListSymbol)))==null) {
				return KStream.theEmptyStream;
			}
			else {
				return BindClauseVariable(((Compound)(exp)).cdr,cframe,env,globals);
			}
		}
		

		/// <summary>
		/// Binds Index to the only parameter. A parameter list with no entries or with two or more
		/// fails, so calls with several indexes are not rewritten.
		/// </summary>
		public Flowable BindClauseVariable(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (!(exp == Compound.nil ? true : !(((Compound)(exp.cdr)) == Compound.nil))) {
				{cframe = cframe.addBinding(new Binding(SymbolCatalog.IndexSymbol,((Flowable) exp.car)));
				return cframe;
				}
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// The callee must be a DotAtom; its first element is matched by UnwrapEighthForm, and its
		/// rest is checked through label 6.
		/// </summary>
		public Flowable UnwrapSixthForm(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotAtomSymbol)))==null) {
				return KStream.theEmptyStream;
			}
			else {
				return EvaluateSixthRest(((Compound)(exp)).cdr,cframe,env,globals);
			}
		}
		

		/// <summary>
		/// Label 6 resumes in BindQuotedVariable with the elements after the first.
		/// </summary>
		public Flowable EvaluateSixthRest(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (!(exp == Compound.nil)) {
				return UnwrapEighthForm(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,6,new Object[] {exp.cdr,env,globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// Exactly one element must follow, and UnwrapSeventhForm checks it as an Identifier;
		/// nothing is bound here.
		/// </summary>
		public Flowable BindQuotedVariable(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (!(exp == Compound.nil ? true : !(((Compound)(exp.cdr)) == Compound.nil))) {
				return UnwrapSeventhForm(exp.car,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// Requires an Identifier form, whose name CheckEmptyMarker tests.
		/// </summary>
		public Flowable UnwrapSeventhForm(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.IdentifierSymbol)))==null) {
				return KStream.theEmptyStream;
			}
			else {
				return CheckEmptyMarker(((Compound)(exp)).cdr,cframe,env,globals);
			}
		}
		

		/// <summary>
		/// Passes the frame on unchanged only when the identifier holds exactly one element that is
		/// equalp to ItemKey; any other name or length fails.
		/// </summary>
		public Flowable CheckEmptyMarker(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (!(exp == Compound.nil ? true : !(((Compound)(exp.cdr)) == Compound.nil) || !(exp.car.equalp(((Sexp) ConstantValues.ItemKey))))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// Another DotAtom layer: its first element is the This/Component pair, and its rest,
		/// reached through label 5, is the ColumnsKey identifier.
		/// </summary>
		public Flowable UnwrapEighthForm(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotAtomSymbol)))==null) {
				return KStream.theEmptyStream;
			}
			else {
				return EvaluateEighthRest(((Compound)(exp)).cdr,cframe,env,globals);
			}
		}
		

		/// <summary>
		/// Matches the inner pair with UnwrapTenthForm, then label 5 resumes in BindLeftOperand
		/// with the remaining elements.
		/// </summary>
		public Flowable EvaluateEighthRest(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (!(exp == Compound.nil)) {
				return UnwrapTenthForm(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,5,new Object[] {exp.cdr,env,globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// Exactly one element must follow the pair, and UnwrapNinthForm checks it as an
		/// Identifier.
		/// </summary>
		public Flowable BindLeftOperand(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (!(exp == Compound.nil ? true : !(((Compound)(exp.cdr)) == Compound.nil))) {
				return UnwrapNinthForm(exp.car,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// This is the same Identifier check as UnwrapSeventhForm, but its contents are compared
		/// with ColumnsKey.
		/// </summary>
		public Flowable UnwrapNinthForm(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.IdentifierSymbol)))==null) {
				return KStream.theEmptyStream;
			}
			else {
				return CheckNilMarker(((Compound)(exp)).cdr,cframe,env,globals);
			}
		}
		

		/// <summary>
		/// Only a one-element identifier that is equalp to ColumnsKey keeps the frame; anything
		/// else yields the empty stream.
		/// </summary>
		public Flowable CheckNilMarker(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (!(exp == Compound.nil ? true : !(((Compound)(exp.cdr)) == Compound.nil) || !(exp.car.equalp(((Sexp) ConstantValues.ColumnsKey))))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// This is the innermost DotAtom of the second shape; BindOperandPair binds its arguments.
		/// </summary>
		public Flowable UnwrapTenthForm(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotAtomSymbol)))==null) {
				return KStream.theEmptyStream;
			}
			else {
				return BindOperandPair(((Compound)(exp)).cdr,cframe,env,globals);
			}
		}
		

		/// <summary>
		/// Exactly two elements are required: the first is bound to This and the second to
		/// Component. A three-part dotted form, for example, has length 3 and fails here.
		/// </summary>
		public Flowable BindOperandPair(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (((int) (double) (exp.Length())==(int) (double) (2))) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ThisSymbol,((Flowable) exp.car)));
				exp = ((Compound) exp.cdr);
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ComponentSymbol,((Flowable) exp.car)));
				exp = ((Compound) exp.cdr);
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// Builds the first shape's result using the same first three definitions as
		/// DefineAndApplyClauses. OppositiveValue is not defined because the read becomes a negated
		/// Hidden read rather than an assignment.
		/// </summary>
		public Flowable EvaluateDefinitions(Environment env,Globals globals) {
			((Sexp)env.defineVariable(SymbolCatalog.ComponentRefSymbol,env.lookupVariable(SymbolCatalog.DotAtomSymbol).apply(env.lookupVariable(SymbolCatalog.ThisSymbol).crossCons(env.lookupVariable(SymbolCatalog.ComponentSymbol).crossCons(((Compound) Compound.nil))),null,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.FinalComponentNameSymbol,env.lookupVariable(SymbolCatalog.AstToStringSymbol).apply(env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.ComponentSymbol).crossCons(((Compound) Compound.nil)),null,globals).crossCons(((Compound) Compound.nil)),null,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.GridColumnNameSymbol,env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.FinalComponentNameSymbol).crossCons(((Sexp) ConstantValues.UltraGridColumnKey).crossCons(env.lookupVariable(SymbolCatalog.NumberToStringSymbol).apply(env.lookupVariable(SymbolCatalog.IndexSymbol).crossCons(((Compound) Compound.nil)),null,globals).crossCons(((Compound) Compound.nil)))),null,globals))).forceAllSolutions();
			// Each value of IsDesignMode is dispatched into ifmethod, with label 110 (the negated
			// Hidden read) or label 109 (the not-upgraded log).
			return env.lookupVariable(SymbolCatalog.IsDesignModeSymbol).flatmap(new ifinternalfunction(110,109,this,env,globals));
		}
		

		/// <summary>
		/// First shape entry: frames from UnwrapFirstStep pass through call label 4, which binds
		/// Expression to the whole term.
		/// </summary>
		public Flowable EvaluateFirstStep(Sexp exp,Frame cframe,Environment env,Globals globals) {
			Flowable frret0225 = null;
			frret0225 = UnwrapFirstStep(exp,cframe,env,globals);
			return frret0225.flatmap(new GenericInternalFunction(this,4,new Object[] {exp,env,globals}));
		}
		

		/// <summary>
		/// This is the same binding as BindExpression, reached through label 4 instead of label 10.
		/// </summary>
		public Flowable BindDirectExpression(Sexp exp,Frame cframe,Environment env,Globals globals) {
			{cframe = cframe.addBinding(new Binding(SymbolCatalog.ExpressionSymbol,((Flowable) exp)));
			return cframe;
			}
		}
		

		/// <summary>
		/// The read form is a DotAtom whose first element is the column call and whose single
		/// remaining element becomes Visible.
		/// </summary>
		public Flowable UnwrapFirstStep(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotAtomSymbol)))==null) {
				return KStream.theEmptyStream;
			}
			else {
				return EvaluateFirstRest(((Compound)(exp)).cdr,cframe,env,globals);
			}
		}
		

		/// <summary>
		/// Label 3 carries the remaining elements to BindFirstVariable once the column call has
		/// matched.
		/// </summary>
		public Flowable EvaluateFirstRest(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (!(exp == Compound.nil)) {
				return UnwrapSecondStep(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,3,new Object[] {exp.cdr,env,globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// Binds Visible to the only member name; an empty rest, or a rest with more than one name,
		/// fails.
		/// </summary>
		public Flowable BindFirstVariable(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (!(exp == Compound.nil ? true : !(((Compound)(exp.cdr)) == Compound.nil))) {
				{cframe = cframe.addBinding(new Binding(SymbolCatalog.VisibleSymbol,((Flowable) exp.car)));
				return cframe;
				}
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// The column call is a Call form whose callee is matched by UnwrapThirdStep and whose
		/// arguments go through label 2.
		/// </summary>
		public Flowable UnwrapSecondStep(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.CallSymbol)))==null) {
				return KStream.theEmptyStream;
			}
			else {
				return EvaluateCallRest(((Compound)(exp)).cdr,cframe,env,globals);
			}
		}
		

		/// <summary>
		/// Label 2 resumes in EvaluateFirstCall with the arguments after the callee.
		/// </summary>
		public Flowable EvaluateCallRest(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (!(exp == Compound.nil)) {
				return UnwrapThirdStep(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,2,new Object[] {exp.cdr,env,globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// The call takes exactly one argument, which UnwrapFourthStep matches as a ParamList.
		/// </summary>
		public Flowable EvaluateFirstCall(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (!(exp == Compound.nil ? true : !(((Compound)(exp.cdr)) == Compound.nil))) {
				return UnwrapFourthStep(exp.car,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// Unwraps the ParamList and binds its contents through BindSecondVariable.
		/// </summary>
		public Flowable UnwrapFourthStep(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ParamListSymbol)))==null) {
				return KStream.theEmptyStream;
			}
			else {
				return BindSecondVariable(((Compound)(exp)).cdr,cframe,env,globals);
			}
		}
		

		/// <summary>
		/// Binds Index to the only parameter, under the same one-element rule as
		/// BindClauseVariable.
		/// </summary>
		public Flowable BindSecondVariable(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (!(exp == Compound.nil ? true : !(((Compound)(exp.cdr)) == Compound.nil))) {
				{cframe = cframe.addBinding(new Binding(SymbolCatalog.IndexSymbol,((Flowable) exp.car)));
				return cframe;
				}
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// For the callee DotAtom, the first element is matched by UnwrapSixthStep and the rest
		/// goes through label 1.
		/// </summary>
		public Flowable UnwrapThirdStep(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotAtomSymbol)))==null) {
				return KStream.theEmptyStream;
			}
			else {
				return EvaluateThirdRestForms(((Compound)(exp)).cdr,cframe,env,globals);
			}
		}
		

		/// <summary>
		/// Label 1 resumes in EvaluateThirdCall with the elements after the first.
		/// </summary>
		public Flowable EvaluateThirdRestForms(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (!(exp == Compound.nil)) {
				return UnwrapSixthStep(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,1,new Object[] {exp.cdr,env,globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// Exactly one element must follow, and UnwrapFifthStep checks it as an Identifier.
		/// </summary>
		public Flowable EvaluateThirdCall(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (!(exp == Compound.nil ? true : !(((Compound)(exp.cdr)) == Compound.nil))) {
				return UnwrapFifthStep(exp.car,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// Requires an Identifier form, whose contents CheckFinalMarker compares with ItemKey.
		/// </summary>
		public Flowable UnwrapFifthStep(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.IdentifierSymbol)))==null) {
				return KStream.theEmptyStream;
			}
			else {
				return CheckFinalMarker(((Compound)(exp)).cdr,cframe,env,globals);
			}
		}
		

		/// <summary>
		/// This is the same test as CheckEmptyMarker: only a one-element identifier that is equalp
		/// to ItemKey keeps the frame.
		/// </summary>
		public Flowable CheckFinalMarker(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (!(exp == Compound.nil ? true : !(((Compound)(exp.cdr)) == Compound.nil) || !(exp.car.equalp(((Sexp) ConstantValues.ItemKey))))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// This DotAtom holds the component pair followed by the ColumnsKey identifier, which is
		/// reached through label 0.
		/// </summary>
		public Flowable UnwrapSixthStep(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotAtomSymbol)))==null) {
				return KStream.theEmptyStream;
			}
			else {
				return EvaluateFourthRestForms(((Compound)(exp)).cdr,cframe,env,globals);
			}
		}
		

		/// <summary>
		/// Label 0 resumes in EvaluateSecondCall with the elements after the pair.
		/// </summary>
		public Flowable EvaluateFourthRestForms(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (!(exp == Compound.nil)) {
				return UnwrapEighthStep(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,new Object[] {exp.cdr,env,globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// Exactly one element must follow, and UnwrapSeventhStep checks it as an Identifier.
		/// </summary>
		public Flowable EvaluateSecondCall(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (!(exp == Compound.nil ? true : !(((Compound)(exp.cdr)) == Compound.nil))) {
				return UnwrapSeventhStep(exp.car,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		

		public Flowable UnwrapSeventhStep(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.IdentifierSymbol)))==null) {
				return KStream.theEmptyStream;
			}
			else {
				return CheckFinalPair(((Compound)(exp)).cdr,cframe,env,globals);
			}
		}
		

		/// <summary>
		/// Keeps the frame only for a one-element identifier that is equalp to ColumnsKey.
		/// </summary>
		public Flowable CheckFinalPair(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (!(exp == Compound.nil ? true : !(((Compound)(exp.cdr)) == Compound.nil) || !(exp.car.equalp(((Sexp) ConstantValues.ColumnsKey))))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// This is the innermost DotAtom of the first shape; BindPairVariables binds its two parts.
		/// </summary>
		public Flowable UnwrapEighthStep(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotAtomSymbol)))==null) {
				return KStream.theEmptyStream;
			}
			else {
				return BindPairVariables(((Compound)(exp)).cdr,cframe,env,globals);
			}
		}
		

		/// <summary>
		/// Binds This and Component exactly as BindOperandPair does; any length other than two
		/// fails.
		/// </summary>
		public Flowable BindPairVariables(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (((int) (double) (exp.Length())==(int) (double) (2))) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ThisSymbol,((Flowable) exp.car)));
				exp = ((Compound) exp.cdr);
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ComponentSymbol,((Flowable) exp.car)));
				exp = ((Compound) exp.cdr);
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// Dispatches the continuations built by the GenericInternalFunction objects above. label
		/// selects the step; state holds the values captured when the continuation was built (term
		/// or remaining list, then environment, then globals); and arg is the frame from the
		/// preceding match. Labels 4 and 10 expect a Sexp in state[0], and the other labels expect
		/// a Compound list.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg){
			Flowable frret0222;
			frret0222 = null;
			switch (label) {
				case 11:
					return BindSingleVariable((Compound)(state[0]),(Frame)(arg),(Environment)(state[1]),(Globals)(state[2]));
				case 10:
					return BindExpression((Sexp)(state[0]),(Frame)(arg),(Environment)(state[1]),(Globals)(state[2]));
				case 9:
					return BindNamedVariable((Compound)(state[0]),(Frame)(arg),(Environment)(state[1]),(Globals)(state[2]));
				case 8:
					return BindSymbolVariable((Compound)(state[0]),(Frame)(arg),(Environment)(state[1]),(Globals)(state[2]));
				case 7:
					return BindOperandVariable((Compound)(state[0]),(Frame)(arg),(Environment)(state[1]),(Globals)(state[2]));
				case 6:
					return BindQuotedVariable((Compound)(state[0]),(Frame)(arg),(Environment)(state[1]),(Globals)(state[2]));
				case 5:
					return BindLeftOperand((Compound)(state[0]),(Frame)(arg),(Environment)(state[1]),(Globals)(state[2]));
				case 4:
					return BindDirectExpression((Sexp)(state[0]),(Frame)(arg),(Environment)(state[1]),(Globals)(state[2]));
				case 3:
					return BindFirstVariable((Compound)(state[0]),(Frame)(arg),(Environment)(state[1]),(Globals)(state[2]));
				case 2:
					return EvaluateFirstCall((Compound)(state[0]),(Frame)(arg),(Environment)(state[1]),(Globals)(state[2]));
				case 1:
					return EvaluateThirdCall((Compound)(state[0]),(Frame)(arg),(Environment)(state[1]),(Globals)(state[2]));
				case 0:
					return EvaluateSecondCall((Compound)(state[0]),(Frame)(arg),(Environment)(state[1]),(Globals)(state[2]));
			}
			// An unknown label returns null rather than an empty stream.
			return frret0222;
		}
		/// <summary>
		/// Holds the branch bodies that ifinternalfunction selects by IsDesignMode: labels 109 and
		/// 111 log, while labels 110 and 112 build the rewrite for the read shape and the
		/// assignment shape respectively.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals){
			Flowable frret0223; frret0223=null;
			switch (label) {
				case 111:
					// Calls LogWasNotUpgraded with VisibleKey and the whole matched Expression,
					// and returns that call's result instead of a rewrite.
					return env.lookupVariable(SymbolCatalog.LogWasNotUpgradedSymbol).apply(((Sexp) ConstantValues.VisibleKey).crossCons(env.lookupVariable(SymbolCatalog.ExpressionSymbol).crossCons(((Compound) Compound.nil))),null,globals);

				// Builds Assign(Dot(Dot(ResArrow(This), Id(GridColumnName)), Id(HiddenKey)),
				// OppositiveValue). The column is addressed by its computed name instead of the
				// item index, and Hidden receives the negated value from DefineAndApplyClauses.
				case 112:
					{Flowable gentempretval = env.lookupVariable(SymbolCatalog.AssignSymbol);Flowable genrecvar0240 = env.lookupVariable(SymbolCatalog.DotSymbol);Flowable genrecvar0242 = env.lookupVariable(SymbolCatalog.DotSymbol).apply(env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.ThisSymbol).crossCons(((Compound) Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).apply(env.lookupVariable(SymbolCatalog.GridColumnNameSymbol).crossCons(((Compound) Compound.nil)),null,globals).crossCons(((Compound) Compound.nil))),null,globals);Flowable genrecvar0243 = env.lookupVariable(SymbolCatalog.IdSymbol);Compound genrecvar0244;
					// Reuses or builds the shared (HiddenKey) list.
					if(!(ConstantValues.MappingEntry030==null)) genrecvar0244 = ConstantValues.MappingEntry030; else {genrecvar0244 = new Compound(((Sexp) ConstantValues.HiddenKey),((Compound) Compound.nil));ConstantValues.MappingEntry030 = genrecvar0244;}
					  return gentempretval.apply(genrecvar0240.apply(genrecvar0242.crossCons(genrecvar0243.apply(genrecvar0244,null,globals).crossCons(((Compound) Compound.nil))),null,globals).crossCons(env.lookupVariable(SymbolCatalog.OppositiveValueSymbol).crossCons(((Compound) Compound.nil))),null,globals);}
				// This is the same log call as label 111, for the read shape.
				case 109:
					return env.lookupVariable(SymbolCatalog.LogWasNotUpgradedSymbol).apply(((Sexp) ConstantValues.VisibleKey).crossCons(env.lookupVariable(SymbolCatalog.ExpressionSymbol).crossCons(((Compound) Compound.nil))),null,globals);

				// Reads the GridColumnName defined in EvaluateDefinitions; unlike label 112,
				// nothing is assigned.
				case 110:
					{Flowable genrecvar0250 = env.lookupVariable(SymbolCatalog.DotSymbol);Flowable genrecvar0252 = env.lookupVariable(SymbolCatalog.DotSymbol).apply(env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.ThisSymbol).crossCons(((Compound) Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).apply(env.lookupVariable(SymbolCatalog.GridColumnNameSymbol).crossCons(((Compound) Compound.nil)),null,globals).crossCons(((Compound) Compound.nil))),null,globals);Flowable genrecvar0253 = env.lookupVariable(SymbolCatalog.IdSymbol);Compound genrecvar0254;
					if(!(ConstantValues.MappingEntry030==null)) genrecvar0254 = ConstantValues.MappingEntry030; else {genrecvar0254 = new Compound(((Sexp) ConstantValues.HiddenKey),((Compound) Compound.nil));ConstantValues.MappingEntry030 = genrecvar0254;}
					  // Produces not(this->id(GridColumnName).id(hidden)). The read is negated
					  // here.
					  return env.lookupVariable(SymbolCatalog.NotSymbol).apply(genrecvar0250.apply(genrecvar0252.crossCons(genrecvar0253.apply(genrecvar0254,null,globals).crossCons(((Compound) Compound.nil))),null,globals).crossCons(((Compound) Compound.nil)),null,globals);}

			}
			// Labels outside 109 to 112 return null.
			return frret0223;
		}
	}
}
