/*
 * Implements a Kablok closure whose closureid, from 0 to 4, selects one of five behaviors in
 * apply. Ids 0, 1, 2 and 4 each match a single argument through a chain of small methods. Each
 * method returns either a Frame of new bindings or the empty stream, and the methods are linked by
 * flatmap and interleave continuations whose integer labels the call switch maps to the next step.
 * When a match succeeds, apply adjoins the frame to the closure's environment and runs a body that
 * reads the bound variables and builds result forms from functions looked up in that environment.
 * Id 3 passes SharedFilesBridgePendingDeclarations and an id-4 closure to MapSegment. The id-4
 * body converts a matched declaration while some environment flags are raised, restores those
 * flags, and adds the result to SharedFilesBridgeMergeHash.
 */
#pragma warning disable 1591

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftCsjehf_mtq
{
	/// <summary>
	/// A serializable closure atom. An instance keeps only closureid and the environment handed to
	/// the base constructor, so getcopy can rebuild the same behavior against another environment
	/// by passing the id along.
	/// </summary>
	[System.Serializable()]
	public class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Body of closure 3, run by apply when the argument list is empty. It first applies
		/// MapSegment to the list (fresh id-4 closure, current
		/// SharedFilesBridgePendingDeclarations) and forces all of its solutions. It then
		/// overwrites SharedFilesBridgePendingDeclarations with the result of calling Segment with
		/// no arguments and returns the stream produced by that setVariable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The id-4 closure is built on this same env and globals, so its apply runs
			// EvaluateForm and RunMatcherLoop against the variables visible here. The two-element
			// argument list is formed by consing both values onto nil. forceAllSolutions makes the
			// mapping run now rather than lazily.
			env.lookupVariable(SymbolCatalog.MapSegment).apply(new QueryClosure(4, env, globals).crossCons(env.lookupVariable(SymbolCatalog.SharedFilesBridgePendingDeclarations).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();


			// The pending list is replaced only after the mapping above has been forced. If the
			// two statements swapped places, MapSegment would receive the already replaced value
			// instead of the declarations that were pending on entry.
			return env.setVariable(SymbolCatalog.SharedFilesBridgePendingDeclarations, env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals));
		}
		/// <summary>
		/// Entry matcher for closure 4. The argument list must hold exactly one element: the test
		/// passes only when exp is non-nil and its cdr is nil. So (d) continues with d, while ()
		/// and (d e) give the empty stream. Matching starts from the empty PairFrame, and every
		/// later step adds bindings to it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;



			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluateCallForm(exp.car, cframe, env, globals);
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;



		}
		/// <summary>
		/// Accepts only an expression whose functor is Epair; wfeFunctorCheckExpression returns
		/// null for anything else, and the method then yields the empty stream. A non-null result
		/// is cast to Compound, and its cdr, the Epair argument list, goes to BindTwoArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCallForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{



			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
			{
				return BindTwoArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;







		}
		/// <summary>
		/// Binds the Epair arguments by position: the first to Name and the second to
		/// SharedDeclaration, the two variables RunMatcherLoop reads. The length must be exactly 2.
		/// For (n d) the frame gains Name=n and SharedDeclaration=d, while one or three arguments
		/// give the empty stream. The returned Frame serves as the one-result stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, exp.car));
				exp = exp.cdr;

				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SharedDeclaration, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;



		}
		/// <summary>
		/// Body of closure 4, run with Name and SharedDeclaration bound in an adjoined environment.
		/// It raises three flags to TRUE after saving their old values, converts the declaration,
		/// restores the flags and registers the converted declaration under Name. Each
		/// defineVariable and setVariable result is forced with forceAllSolutions, so the
		/// assignments happen in the written order before later steps read the variables.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunMatcherLoop(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.AddModuleQualificationBackup, env.lookupVariable(SymbolCatalog.AddModuleQualification))).forceAllSolutions();
			// AddModuleQualification has just been copied into AddModuleQualificationBackup.
			// Setting it to TRUE only after that copy keeps the old value available for the
			// restore near the end of this method.
			env.setVariable(SymbolCatalog.AddModuleQualification, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.OldAvoidCutNamespaces, env.lookupVariable(SymbolCatalog.AvoidCutNamespaces))).forceAllSolutions();
			// Same save-then-set step for AvoidCutNamespaces, whose prior value is kept in
			// OldAvoidCutNamespaces.
			env.setVariable(SymbolCatalog.AvoidCutNamespaces, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.TempIsConvertingBridgeElement, env.lookupVariable(SymbolCatalog.IsConvertingSharedFilesBridgeElement))).forceAllSolutions();
			// Same save-then-set step for IsConvertingSharedFilesBridgeElement, whose prior value
			// is kept in TempIsConvertingBridgeElement.
			env.setVariable(SymbolCatalog.IsConvertingSharedFilesBridgeElement, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
			env.setVariable(SymbolCatalog.IsCurrentSubScopeStatic, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.SharedDeclarationResult, env.lookupVariable(SymbolCatalog.SharedDeclaration))).forceAllSolutions();
			// SharedDeclarationResult was just defined as a copy of SharedDeclaration. It now
			// passes through ArrowRes, ConvertModuleDeclToClassDecl and ResArrow in turn, and each
			// call reads the value written by the one before. Changing the order of these three
			// statements changes the final declaration that is stored.
			env.setVariable(SymbolCatalog.SharedDeclarationResult, env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SharedDeclarationResult).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			// The conversion runs while the three saved flags are TRUE. Moving it below the
			// restores would run it under the caller's flag values instead.
			env.setVariable(SymbolCatalog.SharedDeclarationResult, env.lookupVariable(SymbolCatalog.ConvertModuleDeclToClassDecl).apply(env.lookupVariable(SymbolCatalog.SharedDeclarationResult).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			env.setVariable(SymbolCatalog.SharedDeclarationResult, env.lookupVariable(SymbolCatalog.ResArrow).apply(env.lookupVariable(SymbolCatalog.SharedDeclarationResult).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			// The restores run in reverse order of the saves: IsConvertingSharedFilesBridgeElement
			// first, then AvoidCutNamespaces, then AddModuleQualification. Each flag is read back
			// from its own copy.
			env.setVariable(SymbolCatalog.IsConvertingSharedFilesBridgeElement, env.lookupVariable(SymbolCatalog.TempIsConvertingBridgeElement)).forceAllSolutions();
			env.setVariable(SymbolCatalog.AvoidCutNamespaces, env.lookupVariable(SymbolCatalog.OldAvoidCutNamespaces)).forceAllSolutions();
			env.setVariable(SymbolCatalog.AddModuleQualification, env.lookupVariable(SymbolCatalog.AddModuleQualificationBackup)).forceAllSolutions();
			// The returned stream comes from invoking Add on the object held in
			// SharedFilesBridgeMergeHash with the argument list (Name, SharedDeclarationResult).
			// The converted declaration is therefore stored under the name that BindTwoArgs bound
			// from the first Epair argument.
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Add, env.lookupVariable(SymbolCatalog.SharedFilesBridgeMergeHash)).
				apply(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.SharedDeclarationResult).
				crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);

		}
		/// <summary>
		/// Entry matcher for closure 2, which again requires a one-element argument list. That
		/// element must be a list of exactly three items: a marker, a DotMarker form and a value.
		/// EvaluateEachElement, EvaluateRestElements and BindSingleArg check these items one after
		/// another.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;



			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluateItem(exp.car, cframe, env, globals);
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;



		}
		/// <summary>
		/// wfeCheckExpression returns null for input it rejects, and then the empty stream results.
		/// A non-null result is treated as a Compound whose items are matched from left to right.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{




			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return EvaluateEachElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;





		}
		/// <summary>
		/// Matches the first list item against the marker alternatives of EvaluateMatchBranch. For
		/// every frame produced, label 28 continues with the remaining items in
		/// EvaluateRestElements. The cdr, env and globals are carried in the state array because
		/// the continuation receives only the frame. An empty list gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEachElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluateMatchBranch(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,28, new object[] { exp.cdr, env, globals }));
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;




		}
		/// <summary>
		/// Sends the second item through EvaluateChecked, then passes each frame it yields to
		/// BindSingleArg via label 27, together with the rest of the list. For an item list (m x
		/// v), this method receives (x v) and BindSingleArg receives (v).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRestElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluateChecked(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,27, new object[] { exp.cdr, env, globals }));
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;



		}
		/// <summary>
		/// Last step of the closure 2 list match: exactly one item may remain, and it is bound to
		/// Value. For (v) the frame gains Value=v. For () or (v w) the match fails with the empty
		/// stream, so two-item and four-item lists are rejected here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Value, exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;



		}
		/// <summary>
		/// Matches the nested DotMarker form with EvaluateFunctorArgs, then uses label 26 to add
		/// StructExpr, bound to the whole item, to every resulting frame. Because the binding comes
		/// after the inner match, StructExpr appears only in frames that passed all inner checks.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateChecked(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;


			matchresult = EvaluateFunctorArgs(exp, cframe, env, globals);

			return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,26, new object[] { exp, env, globals }));



		}
		/// <summary>
		/// Target of label 26. The frame arrives as cframe and gains StructExpr=exp.
		/// DefineMatchRules reads StructExpr both to create the new reference name and to ask for
		/// its type name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.StructExpr, exp));
			return cframe;


		}
		/// <summary>
		/// Requires a DotMarker form and forwards its argument list to EvaluateGuardPair. Any other
		/// shape yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{



			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotMarker)) != null)
			{
				return EvaluateGuardPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;






		}
		/// <summary>
		/// Handles the DotMarker arguments (inner, operand). EvaluateGuard matches inner, label 24
		/// filters each frame with the EvaluateNegation test, and label 25 matches what remains
		/// with BindUnaryArg. Because the filter comes first in the flatmap chain, frames that fail
		/// it never reach the operand match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluateGuard(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,24, new object[] { env, globals })).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,25, new object[] { exp.cdr, env, globals }));
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;




		}
		/// <summary>
		/// The DotMarker form must carry exactly two arguments, so after inner exactly one element
		/// may remain. That element goes to EvaluateUnaryFunctor; DotMarker(inner) and
		/// DotMarker(inner a b) both fail here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindUnaryArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluateUnaryFunctor(exp.car, cframe, env, globals);
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;



		}
		/// <summary>
		/// Requires an IdAmpMarker form and passes its arguments to BindUnaryOperand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateUnaryFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{


			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdAmpMarker)) != null)
			{
				return BindUnaryOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;



		}
		/// <summary>
		/// Binds the single IdAmpMarker argument to FieldName. Zero or several arguments give the
		/// empty stream, so IdAmpMarker(f) matches and IdAmpMarker(f g) does not.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindUnaryOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FieldName, exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;



		}
		/// <summary>
		/// Guard used by label 24. It yields TRUE only when IsStruct applied to InsideStruct gives
		/// a head other than FALSE and IsSharedFileInsideStructAnalized is FALSE; every other case
		/// yields FALSE. DefineMatchRules holds that flag at TRUE around its
		/// CreateSharedFilesBridgeReference call, so any closure 2 match tried during that call
		/// fails here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of each stream is compared with FALSE, so further answers from
			// IsStruct do not affect the outcome. Example: IsStruct true and flag FALSE give TRUE;
			// IsStruct true and flag TRUE give FALSE.
			return ((env.lookupVariable(SymbolCatalog.IsStruct).apply(env.lookupVariable(SymbolCatalog.InsideStruct).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? (((env.lookupVariable(SymbolCatalog.IsSharedFileInsideStructAnalized).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE) : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
		}
		/// <summary>
		/// Forwards its arguments unchanged to EvaluateGuardChecked.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuard(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateGuardChecked(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the inner DotMarker form, then uses label 22 to bind InsideStruct to the whole
		/// inner form in every frame. EvaluateNegation later tests exactly this InsideStruct value
		/// with IsStruct.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardChecked(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;


			matchresult = EvaluateGuardFunctor(exp, cframe, env, globals);

			return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,22, new object[] { exp, env, globals }));



		}
		/// <summary>
		/// Target of label 22; adds InsideStruct=exp to the incoming frame and returns it as a
		/// one-result stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGuardExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.InsideStruct, exp));
			return cframe;


		}
		/// <summary>
		/// The inner form must itself be a DotMarker form; its arguments go to EvaluateGuardRest,
		/// and any other shape yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{



			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotMarker)) != null)
			{
				return EvaluateGuardRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;






		}
		/// <summary>
		/// Matches the first inner argument with MatchArguments. Label 21 then passes the remaining
		/// inner arguments to EvaluateFirstGuard, which demands exactly one more element. An empty
		/// inner argument list fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchArguments(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,21, new object[] { exp.cdr, env, globals }));
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;




		}
		/// <summary>
		/// One-element check on the inner DotMarker's remaining arguments, followed by
		/// EvaluateGuardOperand on that element. For inner DotMarker(s IdAmpMarker(f)) this
		/// receives (IdAmpMarker(f)).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstGuard(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluateGuardOperand(exp.car, cframe, env, globals);
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;



		}
		/// <summary>
		/// Requires an IdAmpMarker form and hands its arguments to BindGuardOperand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{


			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdAmpMarker)) != null)
			{
				return BindGuardOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;



		}
		/// <summary>
		/// Binds the single IdAmpMarker argument to Field. Any other argument count gives the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGuardOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Field, exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;



		}
		/// <summary>
		/// Matches the first inner argument with MatchSchArgs, giving it a function list that holds
		/// a MatchFilter built on env. It then flatmaps the results through
		/// SchMatcherInternalFunction, built with symbol Sch, a second MatchFilter list and the
		/// same exp. MatchFilter supplies the match override in those lists, and its checks bind
		/// ArrayRef and Indexes. Label 20 then binds StructArray to exp in each frame that
		/// survives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;


			matchresult = new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new QueryClosure.MatchFilter(env), null), exp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(SymbolCatalog.Sch,new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new QueryClosure.MatchFilter(env), null), exp, env));


			return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,20, new object[] { exp, env, globals }));




	}
		/// <summary>
		/// Target of label 20; adds StructArray=exp to the incoming frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.StructArray, exp));
			return cframe;


		}
		/// <summary>
		/// The first item of the closure 2 list may be EqualsAmpMarker, checked at once by
		/// CheckBlankMarker, or SetMarker, checked by CheckEmptyMarker behind GenericPromise label
		/// 19. interleave merges the frames from both alternatives, so either marker lets the match
		/// continue with no new bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMatchBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// current_frame holds the incoming frame for the deferred alternative, so both
			// alternatives start from the same bindings.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame current_frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;


			matchresult = CheckBlankMarker(exp, cframe, env, globals);

			return matchresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 19, new object[] { exp, current_frame, env, globals }));





		}
		/// <summary>
		/// Target of promise label 19. It succeeds with the unchanged frame when exp equals
		/// SetMarker, either directly or as the inner expression of a typed expression, and it adds
		/// no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// The is-Sexp test holds for every non-null exp of this parameter type, so the first
			// clause amounts to the equalp comparison. The second clause unwraps a typed
			// expression before comparing.
			if ((((exp is Zenletia.Kablok.Runtime.parser.sexpressions.Sexp && exp.equalp(SymbolCatalog.SetMarker)) || (exp.typedExpressionp() && ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.getExpression()).equalp(SymbolCatalog.SetMarker)))))
			{
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;




		}
		/// <summary>
		/// Same test as CheckEmptyMarker, but against EqualsAmpMarker. This is the alternative
		/// EvaluateMatchBranch tries first, before the deferred one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBlankMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((((exp is Zenletia.Kablok.Runtime.parser.sexpressions.Sexp && exp.equalp(SymbolCatalog.EqualsAmpMarker)) || (exp.typedExpressionp() && ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.getExpression()).equalp(SymbolCatalog.EqualsAmpMarker)))))
			{
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;



		}
		/// <summary>
		/// Body of closure 2, run in an environment adjoined with the matched frame. It reads
		/// StructExpr, Indexes and Value, and it calls CreateSharedFilesBridgeReference with
		/// (StructExpr, SharedFilesBridgeStrings.SetInternalStructuresMethod, nil, nil) to define
		/// NewName. It then restores IsSharedFileInsideStructAnalized from its backup and returns a
		/// FuncallKeyword form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineMatchRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.IsSharedFileInsideStructAnalizedBackup, env.lookupVariable(SymbolCatalog.IsSharedFileInsideStructAnalized))).forceAllSolutions();
			// The flag is TRUE only for the CreateSharedFilesBridgeReference call on the next
			// statement. Its former value is restored right after, before the call form is built,
			// so EvaluateNegation sees the caller's value again once this body has returned.
			env.setVariable(SymbolCatalog.IsSharedFileInsideStructAnalized, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.NewName, env.lookupVariable(SymbolCatalog.CreateSharedFilesBridgeReference).apply(env.lookupVariable(SymbolCatalog.StructExpr).crossCons(SharedFilesBridgeStrings.SetInternalStructuresMethod.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals))).forceAllSolutions();
			env.setVariable(SymbolCatalog.IsSharedFileInsideStructAnalized, env.lookupVariable(SymbolCatalog.IsSharedFileInsideStructAnalizedBackup)).forceAllSolutions();
			// Applies FuncallKeyword to the DotKeyword form of GetSharedFilesBridgeRef() and
			// IdKeyword(NewName), followed by the ForceTypes(IntegerMarker(), Indexes) elements,
			// then one ForceType of the StructExpr type name (GetTypeName on SymbolTableRef) and
			// Value. crossAppend splices the ForceTypes elements in rather than nesting them: if
			// ForceTypes returns (a b), the arguments are (target a b v).
			return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.GetSharedFilesBridgeRef).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.NewName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceTypes).apply(env.lookupVariable(SymbolCatalog.IntegerMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Indexes).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(env.lookupVariable(SymbolCatalog.ForceType).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetTypeName, env.lookupVariable(SymbolCatalog.SymbolTableRef)).apply(env.lookupVariable(SymbolCatalog.StructExpr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Value).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Entry matcher for closure 1. The argument list must hold exactly one element, and that
		/// element must be a three-item list of marker, DotMarker form and value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;



			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluateRuleItem(exp.car, cframe, env, globals);
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;



		}
		/// <summary>
		/// wfeCheckExpression returns null for input it rejects; a non-null result is walked item
		/// by item as a Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{




			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return EvaluateRuleList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;





		}
		/// <summary>
		/// Checks the first item with EvaluateRuleCheck, which accepts EqualsAmpMarker or
		/// SetMarker, then uses label 17 to continue with the remaining items. An empty list fails
		/// here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluateRuleCheck(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,17, new object[] { exp.cdr, env, globals }));
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;




		}
		/// <summary>
		/// Matches the second item with EvaluateRuleHead. Label 16 then requires exactly one item
		/// to be left and binds it to Value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluateRuleHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,16, new object[] { exp.cdr, env, globals }));
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;



		}
		/// <summary>
		/// Binds the last of the three items to Value. A list with fewer or more items leaves zero
		/// or several items here and gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Value, exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;



		}
		/// <summary>
		/// Matches the DotMarker form, then uses label 15 to bind StructFieldRef to the whole form.
		/// DefineRuleSet uses StructFieldRef both for the new reference and for the type name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;


			matchresult = EvaluateRuleFunctor(exp, cframe, env, globals);

			return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,15, new object[] { exp, env, globals }));



		}
		/// <summary>
		/// Target of label 15; adds StructFieldRef=exp to the incoming frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.StructFieldRef, exp));
			return cframe;


		}
		/// <summary>
		/// Requires a DotMarker form and forwards its arguments to EvaluateRuleTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{



			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotMarker)) != null)
			{
				return EvaluateRuleTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;






		}
		/// <summary>
		/// The first DotMarker argument must pass the type check in BindRuleTarget, which binds
		/// StructExpr, and then the IsStruct test in ResolveRuleResult. Label 14 then requires
		/// exactly one IdAmpMarker argument after it. BindRuleTarget must run first because
		/// ResolveRuleResult reads StructExpr from the frame that BindRuleTarget produced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return ResolveRuleResult(BindRuleTarget(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,14, new object[] { exp.cdr, env, globals }));
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;




		}
		/// <summary>
		/// Exactly one element may follow the first DotMarker argument; it goes to
		/// EvaluateRuleOperand. Any other count gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleUnary(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluateRuleOperand(exp.car, cframe, env, globals);
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;



		}
		/// <summary>
		/// Requires an IdAmpMarker form and passes its arguments to BindRuleOperand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{


			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdAmpMarker)) != null)
			{
				return BindRuleOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;



		}
		/// <summary>
		/// Binds the single IdAmpMarker argument to FieldName. Zero or several arguments give the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FieldName, exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;



		}
		/// <summary>
		/// Filters a match result by a predicate. An empty input stays empty. Otherwise the frame
		/// is adjoined to env and LookupRuleVariable is evaluated: an empty answer fails, and a
		/// single answer keeps the frame unless it is FALSE. Several answers are flatmapped through
		/// label 13, which yields the frame once for each non-FALSE answer; for example, answers
		/// (TRUE FALSE TRUE) yield the frame twice.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveRuleResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable mresult = null;

				// The cast relies on matchresult being the Frame that BindRuleTarget returns. The
				// only other thing BindRuleTarget returns is the empty stream, which the enclosing
				// test has already excluded.
				if (((mresult = LookupRuleVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					mresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
					if ((mresult.isSingletonStream()))
				{
					// The single answer is compared directly with Globals.FALSE. Any other value,
					// not only TRUE, keeps the frame.
					if ((mresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
					{
						mresult = matchresult;
					}
					else
						mresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Label 13 carries matchresult in its state, so every answer that passes maps
					// back to the same frame rather than to the answer itself.
					mresult = mresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,13, new object[] { matchresult }));
				}

				return mresult;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Applies IsStruct to the StructExpr bound by BindRuleTarget, in the environment adjoined
		/// with that frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupRuleVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsStruct).apply(env.lookupVariable(SymbolCatalog.StructExpr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Accepts exp only when AMHelper.isType reports it as type
		/// InconsistentIdFromSharedFileUpgrade, and then binds StructExpr=exp. Any other exp gives
		/// the empty stream before anything is bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.InconsistentIdFromSharedFileUpgrade, exp, env, globals)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.StructExpr, exp));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Same two-marker choice as EvaluateMatchBranch for the first item of closure 1's list:
		/// EqualsAmpMarker is checked at once, and SetMarker is checked behind GenericPromise label
		/// 12. interleave merges both outcomes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame current_frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;


			matchresult = CheckRuleBlank(exp, cframe, env, globals);

			return matchresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 12, new object[] { exp, current_frame, env, globals }));
		}
		/// <summary>
		/// Target of promise label 12. It succeeds with the unchanged frame when exp, or the inner
		/// expression of a typed exp, equals SetMarker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRuleMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((((exp is Zenletia.Kablok.Runtime.parser.sexpressions.Sexp && exp.equalp(SymbolCatalog.SetMarker)) || (exp.typedExpressionp() && ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.getExpression()).equalp(SymbolCatalog.SetMarker)))))
			{
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds with the unchanged frame when exp, or the inner expression of a typed exp,
		/// equals EqualsAmpMarker; it is the first alternative in EvaluateRuleCheck.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRuleBlank(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((((exp is Zenletia.Kablok.Runtime.parser.sexpressions.Sexp && exp.equalp(SymbolCatalog.EqualsAmpMarker)) || (exp.typedExpressionp() && ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.getExpression()).equalp(SymbolCatalog.EqualsAmpMarker)))))
			{
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closure 1. It defines NewName from
		/// CreateSharedFilesBridgeReference(StructFieldRef, SharedFilesBridgeStrings.SetPrefix,
		/// nil, nil). It then returns an Assign form whose target is the DotKeyword form of
		/// GetSharedFilesBridgeRef() and IdKeyword(NewName), and whose value is ForceType of the
		/// StructFieldRef type name and Value. Unlike DefineMatchRules, it changes no flag and
		/// passes no Indexes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineRuleSet(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.NewName, env.lookupVariable(SymbolCatalog.CreateSharedFilesBridgeReference).apply(env.lookupVariable(SymbolCatalog.StructFieldRef).crossCons(SharedFilesBridgeStrings.SetPrefix.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals))).forceAllSolutions();

			// The Assign argument list has exactly two elements, target then value, each consed in
			// turn onto nil.
			return env.lookupVariable(SymbolCatalog.Assign).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.GetSharedFilesBridgeRef).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.NewName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetTypeName, env.lookupVariable(SymbolCatalog.SymbolTableRef)).apply(env.lookupVariable(SymbolCatalog.StructFieldRef).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Value).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Entry matcher for closure 0. The argument list must hold exactly one element, a
		/// three-item list of marker, DotMarker form and value, as in closures 1 and 2. Here the
		/// DotMarker head also yields ArrayRef and an Indexes segment for the body.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluatePatternItem(exp.car, cframe, env, globals);
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// wfeCheckExpression returns null for input it rejects; a non-null result is walked item
		/// by item as a Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePatternItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return EvaluatePatternList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Checks the first item with InterleavePatternRules, which accepts EqualsAmpMarker or
		/// SetMarker. Label 10 then continues with the rest of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePatternList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return InterleavePatternRules(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,10, new object[] { exp.cdr, env, globals }));
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the second item with EvaluatePatternOperand. Label 9 then requires exactly one
		/// item to be left and binds it to Value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePatternTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluatePatternOperand(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,9, new object[] { exp.cdr, env, globals }));
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the last of the three items to Value. Any other count of remaining items gives the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Value, exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the DotMarker form, then uses label 8 to bind StructFieldExpr to the whole form.
		/// DefineGuardRules builds its reference and type name from StructFieldExpr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePatternOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;


			matchresult = EvaluatePatternFunctor(exp, cframe, env, globals);

			return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,8, new object[] { exp, env, globals }));
		}
		/// <summary>
		/// Target of label 8; adds StructFieldExpr=exp to the incoming frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.StructFieldExpr, exp));
			return cframe;
		}
		/// <summary>
		/// Requires a DotMarker form and forwards its arguments to EvaluatePatternPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePatternFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotMarker)) != null)
			{
				return EvaluatePatternPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first DotMarker argument with EvaluatePatternSource, which binds ArrayRef,
		/// Indexes and StructExpr. Label 6 filters the frames with the IsStruct guard, and label 7
		/// then requires exactly one IdAmpMarker argument, bound to FieldName. The guard runs
		/// before label 7, so rejected frames skip the FieldName match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePatternPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluatePatternSource(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6, new object[] { env, globals })).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,7, new object[] { exp.cdr, env, globals }));
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one element may follow the first DotMarker argument; it goes to
		/// EvaluatePatternCall.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePatternFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluatePatternCall(exp.car, cframe, env, globals);
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires an IdAmpMarker form and passes its arguments to BindPatternValue.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePatternCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdAmpMarker)) != null)
			{
				return BindPatternValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the single IdAmpMarker argument to FieldName. Zero or several arguments give the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FieldName, exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard used by label 6: IsStruct applied to the StructExpr that BindPatternSource bound.
		/// An empty or FALSE single answer drops the frame, and several answers go through label 5.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePatternDefault(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsStruct).apply(env.lookupVariable(SymbolCatalog.StructExpr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Forwards its arguments unchanged to EvaluatePatternSourceChecked.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePatternSource(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluatePatternSourceChecked(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches one of the two head shapes with EvaluatePatternSequence, then uses label 4 to
		/// bind StructExpr to the whole head in every resulting frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePatternSourceChecked(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;


			matchresult = EvaluatePatternSequence(exp, cframe, env, globals);

			return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4, new object[] { exp, env, globals }));



		}
		/// <summary>
		/// Target of label 4; adds StructExpr=exp to the incoming frame, which is the value
		/// EvaluatePatternDefault later tests with IsStruct.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternSource(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.StructExpr, exp));
			return cframe;


		}
		/// <summary>
		/// The first DotMarker argument may take two shapes. A ValInArrayMarker form is checked
		/// first by EvaluatePatternGuard, and a CallMarker form is checked by
		/// EvaluatePatternSequenceEntry behind promise label 3. Both shapes end with ArrayRef and
		/// Indexes bound, and interleave merges their frames.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePatternSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame current_frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;


			matchresult = EvaluatePatternGuard(exp, cframe, env, globals);

			return matchresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] { exp, current_frame, env, globals }));





		}
		/// <summary>
		/// Target of promise label 3; forwards its arguments unchanged to
		/// EvaluatePatternFunctorCheck.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePatternSequenceEntry(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluatePatternFunctorCheck(exp, cframe, env, globals);
		}
		/// <summary>
		/// Requires a CallMarker form and hands its arguments to EvaluatePatternArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePatternFunctorCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{



			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallMarker)) != null)
			{
				return EvaluatePatternArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;






		}
		/// <summary>
		/// For CallMarker(a ParamListMarker(...)), a must pass the type check in CheckPatternType,
		/// which binds ArrayRef, and the IsArrayTypeId test in MatchPatternResult. Label 2 then
		/// requires exactly one more argument, which must be the ParamListMarker form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePatternArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchPatternResult(CheckPatternType(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2, new object[] { exp.cdr, env, globals }));
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;




		}
		/// <summary>
		/// Exactly one argument may follow a; it goes to EvaluatePatternUnary. CallMarker(a) and
		/// CallMarker(a p q) both fail here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePatternSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluatePatternUnary(exp.car, cframe, env, globals);
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;



		}
		/// <summary>
		/// Requires a ParamListMarker form and passes its whole argument list to
		/// EvaluatePatternTerm.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePatternUnary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{


			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListMarker)) != null)
			{
				return EvaluatePatternTerm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;



		}
		/// <summary>
		/// Forwards the ParamListMarker arguments to BindPatternSegment, passing the list as both
		/// exp and iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePatternTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindPatternSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Indexes to a SegmentAtom built from the ParamListMarker argument list and nil. For
		/// ParamListMarker(i j), Indexes therefore covers (i j), and DefineGuardRules later hands
		/// it to ForceTypes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Indexes, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Same filter as ResolveRuleResult, using the IsArrayTypeId test in LookupPatternMatch. An
		/// empty answer fails, a single answer keeps the frame unless it is FALSE, and several
		/// answers go through label 1, one frame per non-FALSE answer.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable mresult = null;

				// The cast relies on matchresult being the Frame from CheckPatternType, whose only
				// other result, the empty stream, was excluded above.
				if (((mresult = LookupPatternMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					mresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
					if ((mresult.isSingletonStream()))
				{
					if ((mresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
					{
						mresult = matchresult;
					}
					else
						mresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					mresult = mresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1, new object[] { matchresult }));
				}

				return mresult;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;



		}
		/// <summary>
		/// Applies IsArrayTypeId to the ArrayRef bound by CheckPatternType, in the environment
		/// adjoined with that frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupPatternMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsArrayTypeId).apply(env.lookupVariable(SymbolCatalog.ArrayRef).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Accepts exp only when AMHelper.isType reports it as type
		/// InconsistentIdFromSharedFileUpgrade, and then binds ArrayRef=exp. Any other exp gives
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPatternType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.InconsistentIdFromSharedFileUpgrade, exp, env, globals)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ArrayRef, exp));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Requires a ValInArrayMarker form and passes its arguments to BindPatternType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePatternGuard(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{



			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ValInArrayMarker)) != null)
			{
				return BindPatternType(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;






		}
		/// <summary>
		/// For ValInArrayMarker(a i1 i2), a must pass the InconsistentIdFromSharedFileUpgrade type
		/// check and is bound to ArrayRef, and the remaining (i1 i2) become Indexes. With no
		/// arguments the match fails, and with only a, Indexes is a segment over nil. This shape
		/// does not run the IsArrayTypeId test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The type check comes before the binding, so a failed check returns the empty
				// stream with no ArrayRef added.
				if ((Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.InconsistentIdFromSharedFileUpgrade, exp.car, env, globals)))
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ArrayRef, exp.car));
				}
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				// Advancing past the first argument makes the Indexes segment cover only the
				// arguments after it.
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return BindPatternSegmentTail(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Indexes to a SegmentAtom over the list it receives and nil, which here is the
		/// argument list after ArrayRef.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Indexes, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Same two-marker choice as EvaluateMatchBranch for the first item of closure 0's list:
		/// EqualsAmpMarker is checked at once, and SetMarker is checked behind GenericPromise label
		/// 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleavePatternRules(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame current_frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;


			matchresult = CheckPatternBlank(exp, cframe, env, globals);

			return matchresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { exp, current_frame, env, globals }));





		}
		/// <summary>
		/// Target of promise label 0. It succeeds with the unchanged frame when exp, or the inner
		/// expression of a typed exp, equals SetMarker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPatternEnd(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((((exp is Zenletia.Kablok.Runtime.parser.sexpressions.Sexp && exp.equalp(SymbolCatalog.SetMarker)) || (exp.typedExpressionp() && ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.getExpression()).equalp(SymbolCatalog.SetMarker)))))
			{
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;




		}
		/// <summary>
		/// Succeeds with the unchanged frame when exp, or the inner expression of a typed exp,
		/// equals EqualsAmpMarker; it is the first alternative in InterleavePatternRules.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPatternBlank(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((((exp is Zenletia.Kablok.Runtime.parser.sexpressions.Sexp && exp.equalp(SymbolCatalog.EqualsAmpMarker)) || (exp.typedExpressionp() && ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.getExpression()).equalp(SymbolCatalog.EqualsAmpMarker)))))
			{
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;



		}
		/// <summary>
		/// Body of closure 0. It defines NewName from
		/// CreateSharedFilesBridgeReference(StructFieldExpr,
		/// SharedFilesBridgeStrings.SetStructArrayFieldMethod, nil, nil). It returns a
		/// FuncallKeyword form of the same shape as in DefineMatchRules: target, then the spliced
		/// ForceTypes(IntegerMarker(), Indexes) elements, then ForceType of the StructFieldExpr
		/// type name and Value. It changes no flag around the reference call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineGuardRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.NewName, env.lookupVariable(SymbolCatalog.CreateSharedFilesBridgeReference).apply(env.lookupVariable(SymbolCatalog.StructFieldExpr).crossCons(SharedFilesBridgeStrings.SetStructArrayFieldMethod.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals))).forceAllSolutions();

			// crossAppend splices the ForceTypes result into the argument list, so with Indexes (i
			// j) and a two-element ForceTypes result the call receives four arguments.
			return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.GetSharedFilesBridgeRef).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.NewName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceTypes).apply(env.lookupVariable(SymbolCatalog.IntegerMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Indexes).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(env.lookupVariable(SymbolCatalog.ForceType).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetTypeName, env.lookupVariable(SymbolCatalog.SymbolTableRef)).apply(env.lookupVariable(SymbolCatalog.StructFieldExpr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Value).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Continuation dispatcher for the outer class. Each GenericInternalFunction or
		/// GenericPromise built with this instance carries a label, and this switch runs the
		/// matching step. For flatmap labels, arg is a frame from the previous stream and is cast
		/// to Frame, while state holds (rest or exp, env, globals). Promise labels 19, 12, 3 and 0
		/// take their frame from state[1] instead of arg.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable guardResult;

			switch (label)
			{
				// Labels 30, 29, 18 and 11 are the all-frames paths of apply. The head of arg is
				// the matched frame; it is adjoined to the closure's own env, and the body runs
				// with state[0] as globals. The static InternalFunction.addjoinresult is read
				// right after it is set.
				case 30:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
					result = RunMatcherLoop(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 29:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
					result = DefineMatchRules(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				// Labels 28 down to 25 pass the incoming frame as cframe and unpack the list or
				// expression, env and globals that the producing method stored in state.
				case 28:
					result = EvaluateRestElements((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 27:
					result = BindSingleArg((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 26:
					result = BindExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 25:
					result = BindUnaryArg((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Applies the EvaluateNegation guard in an env adjoined with the frame. An empty
				// result drops the frame, and a single non-FALSE answer returns the frame itself.
				// Several answers go through label 23, which yields the frame for each non-FALSE
				// answer.
				case 24:
					guardResult = EvaluateNegation(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					if (guardResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else if (guardResult.isSingletonStream())
					{
						if (guardResult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							return arg;
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						return guardResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, new object[] { arg }));
					}
					break;
				// Per-answer step for label 24: state[0] is the frame captured there, returned
				// when the answer is not FALSE.
				case 23:
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				case 22:
					result = BindGuardExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 21:
					result = EvaluateFirstGuard((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 20:
					result = BindMatchExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Labels 19 and 12 are the deferred SetMarker alternatives. They receive exp and
				// the starting frame from state instead of from arg.
				case 19:
					result = CheckEmptyMarker((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				case 18:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
					result = DefineRuleSet(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 17:
					result = EvaluateRuleRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 16:
					result = BindRuleArg((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 15:
					result = BindRuleExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 14:
					result = EvaluateRuleUnary((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Per-answer step for ResolveRuleResult: state[0] holds the matched frame,
				// returned for each non-FALSE answer.
				case 13:
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				case 12:
					result = CheckRuleMarker((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				case 11:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
					result = DefineGuardRules(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 10:
					result = EvaluatePatternTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 9:
					result = BindPatternHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 8:
					result = BindPatternExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 7:
					result = EvaluatePatternFirst((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Same filter as label 24, using the IsStruct test of EvaluatePatternDefault on
				// StructExpr, with label 5 handling several answers.
				case 6:
					guardResult = EvaluatePatternDefault(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					if (guardResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else if (guardResult.isSingletonStream())
					{
						if (guardResult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							return arg;
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						return guardResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { arg }));
					}
					break;
				case 5:
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				case 4:
					result = BindPatternSource((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 3:
					result = EvaluatePatternSequenceEntry((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				case 2:
					result = EvaluatePatternSingle((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Per-answer step for MatchPatternResult: state[0] holds the matched frame,
				// returned for each non-FALSE IsArrayTypeId answer.
				case 1:
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				case 0:
					result = CheckPatternEnd((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Selects the branch in apply. 0 runs EvaluatePattern then DefineGuardRules, 1 runs
		/// EvaluateSingleRule then DefineRuleSet, 2 runs EvaluateSequence then DefineMatchRules, 3
		/// runs Evaluate, and 4 runs EvaluateForm then RunMatcherLoop.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only cid and env are kept: env goes to the base constructor, and globals is not stored
		/// by this constructor.
		/// </summary>
		public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the matcher chosen by closureid on args. If frames result and exp is not
		/// CallXOperator, only the first frame (getHead) is adjoined to env, and the body runs
		/// once. With CallXOperator, the frames stream is flatmapped through the body's label, so
		/// the body runs once per frame. For example, two matching frames give one body run
		/// normally and two with CallXOperator.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;

			switch (closureid)
			{
				case 4:
					frames = EvaluateForm(args, env, globals);
					if (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
							result = RunMatcherLoop(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
						else
							result = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 30, new object[] { globals }));
					}
					break;
				case 3:
					// Closure 3 takes no arguments. With args nil it runs Evaluate in env adjoined
					// with the head of the empty PairFrame; any argument sets frames to the empty
					// stream, and the failure handling below applies.
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = Evaluate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
					}
					else
						frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				case 2:
					frames = EvaluateSequence(args, env, globals);
					if (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
							result = DefineMatchRules(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
						else
							result = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 29, new object[] { globals }));
					}
					break;
				case 1:
					frames = EvaluateSingleRule(args, env, globals);
					if (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
							result = DefineRuleSet(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
						else
							result = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, new object[] { globals }));
					}
					break;
				case 0:
					frames = EvaluatePattern(args, env, globals);
					if (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
							result = DefineGuardRules(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
						else
							result = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { globals }));
					}
					break;
			}

			// Failure handling when no frame matched. With CallXOperator the result is the empty
			// stream, and a SymbolAtom exp is returned unchanged. Any other exp makes apply throw
			// OutOfTheLanguageException carrying exp.
			if (frames == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperator)
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					result = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			return result;
		}
		/// <summary>
		/// Returns a closure with the same closureid bound to the given environment. Passing null
		/// for globals is harmless, because the constructor does not store it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new QueryClosure(closureid, env, null);
		}

		/// <summary>
		/// SchMatcherFunc that MatchArguments places in its matcher lists. Its match accepts
		/// CallMarker(a ParamListMarker(...)), where a passes the
		/// InconsistentIdFromSharedFileUpgrade type check and the IsArrayTypeId test, and it binds
		/// ArrayRef and Indexes. This mirrors the CallMarker shape of closure 0, with its own
		/// dispatcher for labels 0 and 1.
		/// </summary>
		[System.Serializable()]
		public class MatchFilter : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

			public MatchFilter(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
				env = e;
			}
			/// <summary>
			/// Requires a CallMarker form and passes its arguments to EvaluateFilterList. The env
			/// used here is the parameter, not the field set by the constructor.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEntry(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallMarker)) != null)
				{
					return EvaluateFilterList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Type-checks the first argument and binds ArrayRef, then filters with IsArrayTypeId
			/// through MatchFilterResult. Label 1 then requires exactly one more argument. An empty
			/// argument list fails at once.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFilterList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					return MatchFilterResult(CheckFilterType(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
				} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Exactly one argument may follow a; it goes to EvaluateFilterFunctor, and any other
			/// count gives the empty stream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFilterRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					return EvaluateFilterFunctor(exp.car, cframe, env, globals);
				} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Requires a ParamListMarker form and passes its whole argument list to
			/// EvaluateFilterTerm.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFilterFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListMarker)) != null)
				{
					return EvaluateFilterTerm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFilterTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return BindFilterSegment(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Binds Indexes to a SegmentAtom over the ParamListMarker arguments and nil, so
			/// ParamListMarker(i j) gives Indexes covering (i j).
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFilterSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Indexes, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}
			/// <summary>
			/// Filters the frame by the IsArrayTypeId answer. An empty answer fails, and a single
			/// answer keeps the frame unless it is FALSE. Several answers go through label 0, which
			/// yields the frame once per non-FALSE answer.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFilterResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable mresult = null;

					if (((mresult = LookupFilterMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						mresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
						if ((mresult.isSingletonStream()))
					{
						if ((mresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
						{
							mresult = matchresult;
						}
						else
							mresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						mresult = mresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { matchresult }));
					}

					return mresult;
				}
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Applies IsArrayTypeId to the ArrayRef just bound, in the environment adjoined with
			/// that frame.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupFilterMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return env.lookupVariable(SymbolCatalog.IsArrayTypeId).apply(env.lookupVariable(SymbolCatalog.ArrayRef).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			/// <summary>
			/// Accepts exp only when AMHelper.isType reports it as type
			/// InconsistentIdFromSharedFileUpgrade, binding ArrayRef=exp; otherwise it yields the
			/// empty stream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFilterType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.InconsistentIdFromSharedFileUpgrade, exp, env, globals)))
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ArrayRef, exp));
				}
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				return cframe;
			}
			/// <summary>
			/// Dispatcher for MatchFilter's own continuations. Label 1 continues with
			/// EvaluateFilterRest on the remaining arguments, and label 0 returns the frame held in
			/// state[0] for each non-FALSE IsArrayTypeId answer.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

				switch (label)
				{
					case 1:
						result = EvaluateFilterRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;
					case 0:
						if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
						else
							return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						break;
				}
				return result;
			}
			/// <summary>
			/// Entry point invoked through the matcher lists built in MatchArguments. It delegates
			/// to MatchEntry with the frame gathered so far, so its bindings are added on top of
			/// that frame.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchEntry(exp, cframe, env, globals);
			}
		}
	}
}
