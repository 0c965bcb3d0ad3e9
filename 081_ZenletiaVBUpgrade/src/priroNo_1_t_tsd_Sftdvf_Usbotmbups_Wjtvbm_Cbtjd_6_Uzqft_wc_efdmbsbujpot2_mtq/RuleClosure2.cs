/*
 * Implements four compiled rule procedures in one closure class and picks one by closureid each
 * time apply runs. Id 3 takes one argument and binds it as TypeName before ApplyRule runs. Ids 0
 * to 2 take no arguments and run NegateCheck, InitializeScope or BuildAssignment. The procedures
 * share data through variables of the captured environment: InitializeScope writes OriginalType,
 * NewType and TypeSymbol, which ApplyRule, BuildAssignment and PrepareEnvironment read.
 * ApplyRule's condition runs as a stream chain in which GenericInternalFunction re-enters call
 * with a label, stepping through ExpandCondition, ExpandNegatedCondition and ReduceConstant.
 */
using System;
using System.Runtime.CompilerServices;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using VbLiteralAtoms = Zenletia.VBUpgrade.Declarations.VbLiteralAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot2_mtq

{
  /// <summary> Object for a procedure with a closure (environment)
  /// </summary>
  [System.Serializable()]
  public class RuleClosure2:ClosureAtom
  {
	 
	/// <summary> Attribute that identifies the closure code. If set will call its code.
		/// a PFP program can be composed of multiple closures. The Closure identifier is set in advance before calling the code. 
	/// </summary>
	 
	public int closureid = 0;
	 
	 
	/// <summary>
	/// Only the id and the environment given to the base are kept; the globals parameter is not
	/// stored.
	/// </summary>
	public RuleClosure2  (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):
		base (env) {
		 
		
		closureid = cid;
	}
	 
	
	/// <summary> Reference to the more general application method
	/// Overrides the super class implementation 
	/// This method is invoked when the closure is used as a function
	/// </summary>
	 
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// f is the value returned, and s records whether the arguments matched, with
		// theEmptyStream meaning a mismatch that is handled after the switch.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = null;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = null;
		
		switch (this.closureid)
			 {
			case 3: 
				// ExtractBindings yields a frame binding TypeName to the single argument, or
				// theEmptyStream for zero or two or more arguments; e.g. args (X) gives a frame
				// with TypeName bound to X.
				s = this.ExtractBindings(args, env, globals); 
				if (s != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					// The frame is adjoined to the captured environment, so ApplyRule can look up
					// TypeName through the environment it receives.
					f = this.ApplyRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) s.getHead()), globals);
				}
				break;
			case 2: 
				// Ids 2, 1 and 0 are nullary: only an empty argument list runs the body, and any
				// argument marks a mismatch.
				if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
					// PairFrame.nil serves both as the non-empty marker kept in s and, through
					// getHead, as the empty frame adjoined for the body's locals.
					s = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					f = this.BuildAssignment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) s.getHead()), globals);
				}
				else {
					s = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			case 1: 
				if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
					s = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					f = this.InitializeScope(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) s.getHead()), globals);
				}
				else {
					s = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			case 0: 
				if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
					s = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					f = this.NegateCheck(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) s.getHead()), globals);
				}
				else {
					s = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			}
		
		// On an arity mismatch the body is not run: a CallXOperator expression yields no
		// solutions, any other symbol is returned unevaluated, and anything else is reported as
		// outside the language.
		if (s == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			if (exp == UpgradeSymbols.CallXOperator) {
				f = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if (exp is SymbolAtom)
			{
				f = exp;
			}
			else
			{
				throw new OutOfTheLanguageException(exp);
			}
		}
		return f;				
	}

	/// <summary> Clones the Closure with the given environment. PFP is functional 
	/// </summary>
	 
	public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	{		
		// The copy keeps the id, so it runs the same procedure over the new environment; null is
		// passed for globals because the constructor does not use it.
		return new RuleClosure2(this.closureid, env, null);
	}
	 
	/// <summary>
	/// Continuation entry point for GenericInternalFunction: label picks the step, and state holds
	/// the environment at index 0 and the globals at index 1, as packed by ApplyRule and the Expand
	/// methods.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = null;
		switch (label)
		{
			case 2:
				f = this.ExpandCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				break;
			case 1:
				f = this.ExpandNegatedCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				break;
			case 0:
				f = this.ReduceConstant(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				break;
		}
		return f;
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		 ExtractBindings (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
		 Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
		 Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// Exactly one argument is accepted: exp must be non-empty and have an empty tail.
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			// The argument is cast to Flowable and bound under TypeName in a new frame, which is
			// returned as the match result that apply adjoins.
			frame = frame.addBinding(new Binding(UpgradeSymbols.TypeName, (Flowable) exp.car));
			return frame;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		 ApplyRule (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
		 Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// When IsNull holds for TypeSymbol, Init is run and all its solutions forced, so its
		// effects happen before the tests below read the environment.
		if (env.lookupVariable(UpgradeSymbols.IsNull).apply(env.lookupVariable(UpgradeSymbols.TypeSymbol).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
		{
			env.lookupVariable(UpgradeSymbols.Init).apply(Compound.nil, null, globals).forceAllSolutions();
		}

		Flowable hasRenames;
		// hasRenames is TRUE when the IsRenames segment is non-empty, since IsEmptySegment returns
		// non-FALSE for an empty one.
		if (env.lookupVariable(UpgradeSymbols.IsEmptySegment).apply(env.lookupVariable(UpgradeSymbols.IsRenames).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
		{
			hasRenames = Globals.FALSE;
		}
		else
		{
			hasRenames = Globals.TRUE;
		}

		// The flatmap chain acts as a short-circuit OR. ExpandCondition keeps a non-FALSE value;
		// otherwise it tries VerifyWcWord(VarName) when IsMigratingWebClass is set.
		// ExpandNegatedCondition then tries ProcessingTypeDeclName equal to VarName when
		// GenerateCsharp is set, and ReduceConstant ends with FALSE. Every step throws if its
		// value is still symbolic.
		if (hasRenames.flatmap(new GenericInternalFunction(this, 2, new object[] {env, globals})).getHead() != Globals.FALSE)
		{
			Flowable renaming;
			// When TypeName differs from VbLiteralAtoms.EmptyString, the qualified name joins
			// CurrentModuleName, DotAtom, TypeName, DotAtom and VarName through StringAppend;
			// otherwise TypeName and one DotAtom are left out.
			if (env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(UpgradeSymbols.TypeName).crossCons(((Sexp) VbLiteralAtoms.EmptyString).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE)
			{
				// AddRenaming is dispatched on RenamingTable with the table's FieldKeyword entry,
				// the qualified name, the RenamesToName result and two trailing nil arguments.
				renaming = MUtils.the_sexecuting(UpgradeSymbols.AddRenaming, env.lookupVariable(UpgradeSymbols.RenamingTable)).apply(
					MUtils.the_sexecuting(UpgradeSymbols.FieldKeyword, env.lookupVariable(UpgradeSymbols.RenamingTable)).crossCons(
						env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.CurrentModuleName).crossCons(((Sexp) VbLiteralAtoms.DotAtom).crossCons(env.lookupVariable(UpgradeSymbols.TypeName).crossCons(((Sexp) VbLiteralAtoms.DotAtom).crossCons(env.lookupVariable(UpgradeSymbols.VarName).crossCons(Compound.nil))))), null, globals).crossCons(
						env.lookupVariable(UpgradeSymbols.RenamesToName).apply(Compound.nil, null, globals).crossCons(
						((Sexp) Compound.nil).crossCons(((Sexp) Compound.nil).crossCons(Compound.nil))))),
					null, globals);
			}
			else
			{
				renaming = MUtils.the_sexecuting(UpgradeSymbols.AddRenaming, env.lookupVariable(UpgradeSymbols.RenamingTable)).apply(
					MUtils.the_sexecuting(UpgradeSymbols.FieldKeyword, env.lookupVariable(UpgradeSymbols.RenamingTable)).crossCons(
						env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.CurrentModuleName).crossCons(((Sexp) VbLiteralAtoms.DotAtom).crossCons(env.lookupVariable(UpgradeSymbols.VarName).crossCons(Compound.nil))), null, globals).crossCons(
						env.lookupVariable(UpgradeSymbols.RenamesToName).apply(Compound.nil, null, globals).crossCons(
						((Sexp) Compound.nil).crossCons(((Sexp) Compound.nil).crossCons(Compound.nil))))),
					null, globals);
			}
			// Forcing all solutions makes the renaming take effect here; the stream itself is
			// discarded.
			renaming.forceAllSolutions();
		}

		// isIntegerType compares TypeSymbol with the value that IntegerMarker returns.
		bool isIntegerType = env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(UpgradeSymbols.TypeSymbol).crossCons(env.lookupVariable(UpgradeSymbols.IntegerMarker).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE;
		Flowable forced;
		// The short-form flag is set only for integer types met while ProcessingTypeDecl is
		// non-FALSE; otherwise forced is just TRUE.
		if (isIntegerType && env.lookupVariable(UpgradeSymbols.ProcessingTypeDecl).getHead() != Globals.FALSE)
		{
			Flowable setForced = MUtils.the_sexecuting(UpgradeSymbols.SetIsIntToShortForced, env.lookupVariable(UpgradeSymbols.TypeSymbol));
			// The one-element argument list (TRUE) is built on first use and cached in
			// VbLiteralAtoms.NullCompound11 for later calls.
			if (VbLiteralAtoms.NullCompound11 == null)
			{
				VbLiteralAtoms.NullCompound11 = new Compound((Sexp) Globals.TRUE, Compound.nil);
			}
			forced = setForced.apply(VbLiteralAtoms.NullCompound11, null, globals);
		}
		else
		{
			forced = Globals.TRUE;
		}
		forced.forceAllSolutions();

		// The rule's result is Epair applied to VarName and TypeSymbol.
		return env.lookupVariable(UpgradeSymbols.Epair).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons(env.lookupVariable(UpgradeSymbols.TypeSymbol).crossCons(Compound.nil)), null, globals);
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		 BuildAssignment (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
		 Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		// Init is run and forced first, before any list variable is read.
		env.lookupVariable(UpgradeSymbols.Init).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).forceAllSolutions();
		// DimListDecls is replaced by DimListInsDecl of four values, evaluated left to right. The
		// first is DimListExistType on DimLowerName(OriginalType) and the current list, or FALSE
		// when IsWithEvents is set. The rest are DimLowerName(OriginalType), the entry from
		// PrepareEnvironment and the old DimListDecls. All arguments are evaluated before
		// setVariable runs, so every read sees the old list.
		return env.setVariable(UpgradeSymbols.DimListDecls, env.lookupVariable(UpgradeSymbols.DimListInsDecl).apply(((env.lookupVariable(UpgradeSymbols.IsWithEvents).getHead() == Globals.FALSE)?env.lookupVariable(UpgradeSymbols.DimListExistType).apply(((Sexp) VbLiteralAtoms.DimLowerName).apply(env.lookupVariable(UpgradeSymbols.OriginalType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.DimListDecls).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals):Globals.FALSE).crossCons(((Sexp) VbLiteralAtoms.DimLowerName).apply(env.lookupVariable(UpgradeSymbols.OriginalType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(PrepareEnvironment(env, globals).crossCons(env.lookupVariable(UpgradeSymbols.DimListDecls).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals));
		
	}
	
	/// <summary>
	/// Defines TheDim as DimMarker over IsRenames, then a Segment (holding WithEventsMarker() when
	/// IsWithEvents is set, otherwise empty), then OriginalType and VarName, appended in that
	/// order. It then sets TheDim's initialization value and returns TheDim.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		 PrepareEnvironment (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
		 Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		((Sexp) env.defineVariable(UpgradeSymbols.TheDim, env.lookupVariable(UpgradeSymbols.DimMarker).apply(env.lookupVariable(UpgradeSymbols.IsRenames).crossAppend(((env.lookupVariable(UpgradeSymbols.IsWithEvents).getHead() == Globals.FALSE)?env.lookupVariable(UpgradeSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals):env.lookupVariable(UpgradeSymbols.Segment).apply(env.lookupVariable(UpgradeSymbols.WithEventsMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).crossAppend(env.lookupVariable(UpgradeSymbols.OriginalType).crossCons(env.lookupVariable(UpgradeSymbols.VarName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals))).forceAllSolutions();
		// SetInitializationValue must run after TheDim is defined above, since it is dispatched on
		// that variable; it takes InitValue and IsSetFlag.
		MUtils.the_sexecuting(UpgradeSymbols.SetInitializationValue, env.lookupVariable(UpgradeSymbols.TheDim)).apply(env.lookupVariable(UpgradeSymbols.InitValue).crossCons(env.lookupVariable(UpgradeSymbols.IsSetFlag).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
		return env.lookupVariable(UpgradeSymbols.TheDim);
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		 InitializeScope (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
		 Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// OriginalType is the first element of IsTypeQuery when that segment is non-empty,
		// otherwise ApplyDeftypes(VarName). It is forced so the assignment takes effect before
		// NewType copies it.
		env.setVariable(UpgradeSymbols.OriginalType, ((env.lookupVariable(UpgradeSymbols.IsEmptySegment).apply(env.lookupVariable(UpgradeSymbols.IsTypeQuery).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Globals.FALSE)?env.lookupVariable(UpgradeSymbols.SegmentFirst).apply(env.lookupVariable(UpgradeSymbols.IsTypeQuery).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals):env.lookupVariable(UpgradeSymbols.ApplyDeftypes).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
		((Sexp) env.defineVariable(UpgradeSymbols.NewType, env.lookupVariable(UpgradeSymbols.OriginalType))).forceAllSolutions();
		// TypeSymbol becomes ReduceTypeDots of NewType, with SolveAliases applied first only when
		// LoadingUserSkeletons is FALSE; the result of setVariable is the procedure's result.
		return (env.lookupVariable(UpgradeSymbols.LoadingUserSkeletons).getHead() == Globals.FALSE)?env.setVariable(UpgradeSymbols.TypeSymbol, env.lookupVariable(UpgradeSymbols.ReduceTypeDots).apply(env.lookupVariable(UpgradeSymbols.SolveAliases).apply(env.lookupVariable(UpgradeSymbols.NewType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)):env.setVariable(UpgradeSymbols.TypeSymbol, env.lookupVariable(UpgradeSymbols.ReduceTypeDots).apply(env.lookupVariable(UpgradeSymbols.NewType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		 NegateCheck (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
		 Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{	
		// Returns TRUE when VarName and RenamesToName() differ under StringEquals and FALSE when
		// they match; e.g. VarName "a" and a renamed name "b" give TRUE.
		return (env.lookupVariable(UpgradeSymbols.StringEquals).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons(env.lookupVariable(UpgradeSymbols.RenamesToName).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Globals.FALSE)?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
	}
	
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		 ExpandCondition (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, 
		 Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
		 Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// A symbolic value cannot be tested as a constant condition, so the chain stops with an
		// error.
		if (arg.symbolicP())
		{
			
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		}
		if (arg != Globals.FALSE)
		{
			// Any non-FALSE value short-circuits the chain and becomes the condition's result.
			return arg;
		}
		else
		{
			// VerifyWcWord(VarName) is tried only when IsMigratingWebClass is non-FALSE, and its
			// result goes on through label 1 to ExpandNegatedCondition.
			return ((env.lookupVariable(UpgradeSymbols.IsMigratingWebClass).getHead() == Globals.FALSE)?(Flowable) Globals.FALSE:env.lookupVariable(UpgradeSymbols.VerifyWcWord).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).flatmap(new GenericInternalFunction(this, 1, new object[] {env, globals}));
		}
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		 ExpandNegatedCondition (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, 
		 Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
		 Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (arg.symbolicP())
		{
			
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		}
		if (arg != Globals.FALSE)
		{
			return arg;
		}
		else
		{
			// With GenerateCsharp non-FALSE, the next test is whether ProcessingTypeDeclName
			// equals VarName, and label 0 sends the outcome to ReduceConstant.
			return ((env.lookupVariable(UpgradeSymbols.GenerateCsharp).getHead() == Globals.FALSE)?(Flowable) Globals.FALSE:env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(UpgradeSymbols.ProcessingTypeDeclName).crossCons(env.lookupVariable(UpgradeSymbols.VarName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).flatmap(new GenericInternalFunction(this, 0, new object[] {env, globals}));
		}
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		 ReduceConstant (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, 
		 Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
		 Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (arg.symbolicP())
		{
			
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		}
		// As the last step of the chain, a non-FALSE value is kept and anything else collapses to
		// FALSE.
		if (arg != Globals.FALSE)
		{
			return arg;
		}
		else
		{
			return Globals.FALSE;
		}
	}
	

}
}
