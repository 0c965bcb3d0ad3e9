/*
 * Builds the upgrade output for an ActiveX control that sits on a form, and for a form's
 * declarations, by evaluating migration-rule symbols looked up in a Kablok `Environment`.
 * ProcessActivexControl decides whether saved OCX state is needed; if so, StoreOcxState writes the
 * state data and returns a segment holding one assignment that reloads that state from the form
 * resources, named through GetResourceName. The Match/Bind pairs follow one convention: a frame of
 * bindings on success, `KStream.theEmptyStream` on failure, and callers adjoin the frame's head to
 * `env`. The Or* methods evaluate or-expressions one operand at a time and reject operands that
 * are still symbolic.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.kni;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq.MigrationSymbols;

namespace Zenletia.VBUpgrade.Evaluation5 { 
public partial class ClosureAtomOfId : ClosureAtom {
	/// <summary>
	/// Each step is forced with forceAllSolutions so it finishes before the next one starts.
	/// AvoidCutNamespaces is saved, set to TRUE for the body and put back at the end.
	/// </summary>
	public Flowable ProcessActivexControl(Environment env, Globals globals) {
		env.setVariable(MigrationSymbols.IsActivex, (Flowable) Globals.TRUE).forceAllSolutions();
		env.lookupVariable(MigrationSymbols.AddCurrentFormActivexNotAddCtrlarray).apply(env.lookupVariable(MigrationSymbols.Name).crossCons((Flowable) Compound.nil), null, globals).forceAllSolutions();
		((Sexp) env.defineVariable(MigrationSymbols.TmpAvoidCutNamespaces, env.lookupVariable(MigrationSymbols.AvoidCutNamespaces))).forceAllSolutions();
		env.setVariable(MigrationSymbols.AvoidCutNamespaces, (Flowable) Globals.TRUE).forceAllSolutions();
		// StoreOcxState runs only when CurrentFormHasResources is not FALSE and
		// IsActivexControlArray on Name is FALSE; otherwise an empty Segment takes its place. The
		// chosen segment comes first and the previous PropertiesSettingsStatements follow it. For
		// example, a form with no resources leaves only the old statements, after an empty
		// segment.
		env.setVariable(MigrationSymbols.PropertiesSettingsStatements, env.lookupVariable(MigrationSymbols.Segment).apply(((((env.lookupVariable(MigrationSymbols.CurrentFormHasResources).getHead() != Globals.FALSE) ? env.lookupVariable(MigrationSymbols.IsActivexControlArray).apply(env.lookupVariable(MigrationSymbols.Name).crossCons((Flowable) Compound.nil), null, globals).getHead()==Globals.FALSE : false) ? Globals.TRUE : Globals.FALSE).getHead()==Globals.FALSE ? env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, null, globals) : StoreOcxState(env, globals)).crossAppend(env.lookupVariable(MigrationSymbols.PropertiesSettingsStatements).crossAppend(Compound.nil)), null, globals)).forceAllSolutions();
		return env.setVariable(MigrationSymbols.AvoidCutNamespaces, env.lookupVariable(MigrationSymbols.TmpAvoidCutNamespaces));
	}
	
	/// <summary>
	/// StoreOcxStateProps runs on Elements before the state data is saved.
	/// </summary>
	public Flowable StoreOcxState(Environment env, Globals globals) {
		// SaveOcxStateData takes four strings: Name, ObjectType's complete name from SymbolTable,
		// SourceProjectDirectory, and the GetHash of CurrentFileName and FilepathTable. A FALSE
		// result only logs OcxStateSaveError plus CurrentModuleName at error level. The code after
		// it still runs.
		env.lookupVariable(MigrationSymbols.StoreOcxStateProps).apply(env.lookupVariable(MigrationSymbols.Elements).crossCons((Flowable) Compound.nil), null, globals).forceAllSolutions();
		(((Sexp) (Utils.SaveOcxStateData(
		ImportUtils.unWrapAsString(env.lookupVariable(MigrationSymbols.Name)), 
		ImportUtils.unWrapAsString(MUtils.the_sexecuting(MigrationSymbols.GetCompleteNameSafe, env.lookupVariable(MigrationSymbols.SymbolTable)).apply(env.lookupVariable(MigrationSymbols.ObjectType).crossCons((Flowable) Compound.nil), null, globals)),
		ImportUtils.unWrapAsString(env.lookupVariable(MigrationSymbols.SourceProjectDirectory)),
		ImportUtils.unWrapAsString(env.lookupVariable(MigrationSymbols.GetHash).apply(env.lookupVariable(MigrationSymbols.CurrentFileName).crossCons(env.lookupVariable(MigrationSymbols.FilepathTable).crossCons((Flowable) Compound.nil)), null, globals))
		) ? Globals.TRUE : Globals.FALSE)).getHead()!=Globals.FALSE ? (Flowable) Globals.TRUE : env.lookupVariable(MigrationSymbols.LogMessage).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(SExpressionAtoms.OcxStateSaveError.crossCons(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons((Flowable) Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.VbLogLevelError).crossCons((Flowable) Compound.nil)), null, globals)).forceAllSolutions();
		// Returns a Segment with one assignment. Its target is this.TName.OcxStateName. Its value
		// is a Funcall of CTypeName whose arguments are a Funcall of ResourcesName.GetObjectName,
		// then AxHostStateTypeName. That inner call takes one argument: the resource name from
		// GetResourceName joined to OcxStateSuffix by StringAppend when the tree is built.
		return env.lookupVariable(MigrationSymbols.Segment).apply(
			env.lookupVariable(MigrationSymbols.AssignOp).apply(
				env.lookupVariable(MigrationSymbols.DotKeyword).apply(
					env.lookupVariable(MigrationSymbols.DotKeyword).apply(env.lookupVariable(MigrationSymbols.ThisKeyword).apply((Compound) Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.TName).crossCons((Flowable) Compound.nil)), null, globals)
					.crossCons(env.lookupVariable(MigrationSymbols.IdKeyword).apply(SExpressionAtoms.OcxStateName.crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals)
				.crossCons(env.lookupVariable(MigrationSymbols.FuncallKeyword).apply(
					env.lookupVariable(MigrationSymbols.IdKeyword).apply(SExpressionAtoms.CTypeName.crossCons((Flowable) Compound.nil), null, globals)
					.crossCons(env.lookupVariable(MigrationSymbols.FuncallKeyword).apply(
						env.lookupVariable(MigrationSymbols.DotKeyword).apply(env.lookupVariable(MigrationSymbols.IdKeyword).apply(SExpressionAtoms.ResourcesName.crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.IdKeyword).apply(SExpressionAtoms.GetObjectName.crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals)
						.crossCons(env.lookupVariable(MigrationSymbols.StringAppend).apply(GetResourceName(env, globals).crossCons(SExpressionAtoms.OcxStateSuffix.crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals)
					.crossCons(env.lookupVariable(MigrationSymbols.IdKeyword).apply(SExpressionAtoms.AxHostStateTypeName.crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil))), null, globals)
				.crossCons((Flowable) Compound.nil)), null, globals)
			.crossCons((Flowable) Compound.nil), null, globals);
	}
	
	/// <summary>
	/// Returns RenName when TName is an id form with exactly one argument, and Name otherwise. For
	/// example, TName = (id X) gives X.
	/// </summary>
	public Flowable GetResourceName(Environment env, Globals globals) {
		Sexp exp = env.lookupVariable(MigrationSymbols.TName).getHead();
		Flowable val = null;
		Frame cframe = PairFrame.nil;
		if ((val=MatchIdPattern(exp, cframe, env, globals))!=KStream.theEmptyStream) {
			env = env.adjoin((Frame)val.getHead());
			return env.lookupVariable(MigrationSymbols.RenName);
		}
		else {
			// When there is no match, an empty frame is adjoined, so Name comes from the enclosing
			// environment unchanged.
			val = PairFrame.nil;
			env = env.adjoin((Frame)val.getHead());
			return env.lookupVariable(MigrationSymbols.Name);
		};
	}
	
	/// <summary>
	/// A non-null result from the functor check passes that expression's argument list (its cdr) to
	/// BindRenName. A null result is treated as no match.
	/// </summary>
	public Flowable MatchIdPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.IdKeyword))!=null) {
			return BindRenName(((Compound)exp).cdr, cframe, env, globals);
		}
		else {
			return KStream.theEmptyStream;
		};
	}
	
	public Flowable BindRenName(Compound exp, Frame cframe, Environment env, Globals globals) {
		// Matches a list of exactly one element. (A) binds RenName to A, while () and (A B) give
		// the empty stream.
		if (((exp!=Compound.nil) && (exp.cdr==Compound.nil))) {
			// The returned frame is the match result; callers read it back through getHead.
			cframe = cframe.addBinding(new Binding(MigrationSymbols.RenName, (Flowable) exp.car));
			return cframe;
		}
		else {
			return KStream.theEmptyStream;
		};
	}
	
	public Flowable OrTypeExceptionsFirstOperand(Sexp arg, Environment env, Globals globals) {
		if (arg.symbolicP()) {
			throw new UnknownErrorException("Condition not reducible to constant");
		};
		if ((arg==Globals.FALSE)) {
			return env.lookupVariable(MigrationSymbols.SegmentIncludes).apply(MUtils.the_sexecuting(MigrationSymbols.GetCompleteName, env.lookupVariable(MigrationSymbols.SymbolTable)).apply(env.lookupVariable(MigrationSymbols.ObjectType).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.TypesExceptionsWithIsupportInitialize).crossCons((Flowable) Compound.nil)), null, globals).flatmap(
			new GenericInternalFunction(this, 60, new Object[]{env, globals})
			);
		};
		return arg;
	}
	
	public Flowable OrTypeExceptionsLastOperand(Sexp arg, Environment env, Globals globals) {
		if (arg.symbolicP()) {
			throw new UnknownErrorException("Condition not reducible to constant");
		};
		if ((arg==Globals.FALSE)) {
			return Globals.FALSE;
		};
		return arg;
	}
	
	/// <summary>
	/// Finishes the file through AdvanceControl, then runs BuildCallRenames over Declarations for
	/// FormName and then for MdiFormName. Only the last call's result is returned; the others are
	/// forced.
	/// </summary>
	public Flowable FinishFileAndBuildCallRenames(Environment env, Globals globals) {
		MUtils.the_sexecuting(MigrationSymbols.FinishFile, env.lookupVariable(MigrationSymbols.AdvanceControl)).apply(Compound.nil, null, globals).forceAllSolutions();
		env.lookupVariable(MigrationSymbols.BuildCallRenames).apply(SExpressionAtoms.FormName.crossCons(env.lookupVariable(MigrationSymbols.Declarations).crossCons((Flowable) Compound.nil)), null, globals).forceAllSolutions();
		return env.lookupVariable(MigrationSymbols.BuildCallRenames).apply(SExpressionAtoms.MdiFormName.crossCons(env.lookupVariable(MigrationSymbols.Declarations).crossCons((Flowable) Compound.nil)), null, globals);
	}
	
	/// <summary>
	/// Same single-element rule as BindRenName, but binds Decl and always starts from an empty
	/// frame.
	/// </summary>
	public Flowable BindDecl(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		if (((exp!=Compound.nil) && (exp.cdr==Compound.nil))) {
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Decl, (Flowable) exp.car));
			return cframe;
		}
		else {
			return KStream.theEmptyStream;
		};
	}
	
	public Flowable ConvertDecl(Environment env, Globals globals) {
		return env.lookupVariable(MigrationSymbols.ConvertDeclaration).apply(env.lookupVariable(MigrationSymbols.Decl).crossCons(env.lookupVariable(MigrationSymbols.IsTypeAForm).crossCons((Flowable) Compound.nil)), null, globals);
	}
	
	/// <summary>
	/// Or-operand step: a symbolic operand throws. FALSE moves on to IsTypeAForm through flatmap.
	/// Any other value short-circuits and is returned as the result.
	/// </summary>
	public Flowable OrIsTypeAFormFirstOperandA(Sexp arg, Environment env, Globals globals) {
		if (arg.symbolicP()) {
			throw new UnknownErrorException("Condition not reducible to constant");
		};
		if ((arg==Globals.FALSE)) {
			return env.lookupVariable(MigrationSymbols.IsTypeAForm).flatmap(
			new GenericInternalFunction(this, 58, new Object[]{env, globals})
			);
		};
		return arg;
	}
	
	/// <summary>
	/// Last operand: after the symbolic check, FALSE and any other value are both returned as they
	/// are.
	/// </summary>
	public Flowable OrIsTypeAFormLastOperandA(Sexp arg, Environment env, Globals globals) {
		if (arg.symbolicP()) {
			throw new UnknownErrorException("Condition not reducible to constant");
		};
		if ((arg==Globals.FALSE)) {
			return Globals.FALSE;
		};
		return arg;
	}
	
	/// <summary>
	/// Same as the A variant, but its flatmap uses a different internal function index.
	/// </summary>
	public Flowable OrIsTypeAFormFirstOperandB(Sexp arg, Environment env, Globals globals) {
		if (arg.symbolicP()) {
			throw new UnknownErrorException("Condition not reducible to constant");
		};
		if ((arg==Globals.FALSE)) {
			return env.lookupVariable(MigrationSymbols.IsTypeAForm).flatmap(
			new GenericInternalFunction(this, 56, new Object[]{env, globals})
			);
		};
		return arg;
	}
	
	public Flowable OrIsTypeAFormLastOperandB(Sexp arg, Environment env, Globals globals) {
		if (arg.symbolicP()) {
			throw new UnknownErrorException("Condition not reducible to constant");
		};
		if ((arg==Globals.FALSE)) {
			return Globals.FALSE;
		};
		return arg;
	}
	
	/// <summary>
	/// Clauses are tried in order, and the first match's frame is adjoined to env. If neither
	/// MatchSegmentValue nor MatchDeclarationsSegment matches, OutOfTheLanguageException is thrown.
	/// </summary>
	public Flowable ProcessDeclarations(Environment env, Globals globals) {
		Sexp exp = env.lookupVariable(MigrationSymbols.Declarations).getHead();
		Flowable val = null;
		Frame cframe = PairFrame.nil;
		if ((val=MatchSegmentValue(exp, cframe, env, globals))!=KStream.theEmptyStream) {
			env = env.adjoin((Frame)val.getHead());
			return ExecuteSequence(env, globals);
		}
		else if ((val=MatchDeclarationsSegment(exp, cframe, env, globals))!=KStream.theEmptyStream) {
			env = env.adjoin((Frame)val.getHead());
			// A plain SegmentAtom that did not match the first clause gives an empty Segment.
			return env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, null, globals);
		}
		else {
			throw new OutOfTheLanguageException((Flowable) SExpressionAtoms.MatchCaseText);
		};
	}
	
	/// <summary>
	/// Only SegmentAtom values match; their segment contents go on to the binder.
	/// </summary>
	public Flowable MatchDeclarationsSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp is SegmentAtom)) {
			return BindDeclarationsSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
		}
		else {
			return KStream.theEmptyStream;
		};
	}
	
	/// <summary>
	/// Passes the same list as both arguments of BindSegment.
	/// </summary>
	public Flowable BindDeclarationsSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegment(exp, exp, cframe, env, globals);
	}
}
};
