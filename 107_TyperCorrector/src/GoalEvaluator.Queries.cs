/*
 * Rewrites one function definition for a type-correction pass. Evaluate binds a chain of variables
 * in env, picks a possibly changed return type, maps the arguments, processes the body, and
 * rebuilds the definition as a segment. Each step is forced with forceAllSolutions before the
 * next, so later lookups see the bindings made earlier. When IsATypeChanged is non-false,
 * RunQueries qualifies the new type, records the type and argument changes under "module.name" and
 * merges the function type. ResolveFrame matches a stored type string through CollectArguments,
 * BindFirstArgument and BindSegment, and falls back to BindExpression when that pattern does not
 * fit.
 */
namespace TyperCorrector
{
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;
	
	using System;
	
	
	public partial class GoalEvaluator : ClosureAtom {
		
		
		/// <summary>
		/// Binds ArgNames and PrevMsgs to empty segments and IsATypeChanged to FALSE.
		/// ExternalSourceReturnType is looked up only when PropPart equals GetPrefix; otherwise it
		/// is nil. The final segment keeps Prev, PrevMsgs and Rest around the rebuilt OrigFunc
		/// entry.
		/// </summary>
		public Flowable Evaluate(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.IsATypeChanged, (Flowable) Globals.FALSE)).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.ArgNames, env.lookupVariable(SymbolCatalog.Segment).apply(((Compound) Compound.nil), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.SolvedArgs, MUtils.theexecuting(((Compound) new Compound(((Sexp) SymbolCatalog.Dynamic), new Compound(((Sexp) SymbolCatalog.Args), new Compound(((Sexp) SymbolCatalog.GivenArgs), ((Compound) Compound.nil))))), env.lookupVariable(SymbolCatalog.T)))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.ExternalSourceReturnType, env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.PropPart).crossCons(((Sexp) ComAtomTable.GetPrefix).crossCons(((Compound) Compound.nil))), null, globals).getHead() == Globals.FALSE ? ((Sexp) Compound.nil) : env.lookupVariable(SymbolCatalog.GetExternalReturnType).apply(env.lookupVariable(SymbolCatalog.SymbName).crossCons(((Compound) Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.PrevMsgs, env.lookupVariable(SymbolCatalog.Segment).apply(((Compound) Compound.nil), null, globals))).forceAllSolutions();
			// Uses setVariable rather than defineVariable, so it updates an existing
			// CurrentPmeName binding instead of adding one to this frame.
			env.setVariable(SymbolCatalog.CurrentPmeName, env.lookupVariable(SymbolCatalog.SymbName)).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.ImplementsExtInterface, env.lookupVariable(SymbolCatalog.ImplementsExternalInterface).apply(env.lookupVariable(SymbolCatalog.SymbName).crossCons(env.lookupVariable(SymbolCatalog.Args).crossCons(((Compound) Compound.nil))), null, globals))).forceAllSolutions();
			Environment cenv = env;
			// ChangedType is chosen in order. It is Type for a shared module whose Modifiers lack
			// the private marker, and Type when an external interface is implemented. It is z15815
			// when ExternalSourceReturnType is not null. It is z15749 when the SegmentIncludes
			// test of Type against the AmpVariant/AmpObject segment is FALSE, since the inner TRUE
			// test never yields FALSE. Otherwise it is Type.
			SymbolAtom changedTypeSymbol = SymbolCatalog.ChangedType;
			((Sexp) cenv.defineVariable(changedTypeSymbol, (env.lookupVariable(SymbolCatalog.TyperIsSharedModule).apply(env.lookupVariable(SymbolCatalog.CurrentModuleNameLower).crossCons(((Compound) Compound.nil)), null, globals).getHead() != Globals.FALSE && env.lookupVariable(SymbolCatalog.SegmentIncludes).apply(env.lookupVariable(SymbolCatalog.AmpPrivate).apply(((Compound) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Modifiers).crossCons(((Compound) Compound.nil))), null, globals).getHead() == Globals.FALSE) ? env.lookupVariable(SymbolCatalog.Type) : env.lookupVariable(SymbolCatalog.ImplementsExtInterface).getHead() != Globals.FALSE ? env.lookupVariable(SymbolCatalog.Type) : env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.ExternalSourceReturnType).crossCons(((Compound) Compound.nil)), null, globals).getHead() == Globals.FALSE ? z15815(env, globals) : env.lookupVariable(SymbolCatalog.SegmentIncludes).apply(env.lookupVariable(SymbolCatalog.Type).crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.AmpVariant).apply(((Compound) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.AmpObject).apply(((Compound) Compound.nil), null, globals).crossCons(((Compound) Compound.nil))), null, globals).crossCons(((Compound) Compound.nil))), null, globals).getHead() == Globals.FALSE ? ((Sexp) Globals.TRUE).getHead() == Globals.FALSE ? Globals.FALSE : z15749(env, globals) : env.lookupVariable(SymbolCatalog.Type))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.ChangedArgs, env.lookupVariable(SymbolCatalog.Args))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.IsExposedFunction, z15821(env, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.TyperIsExposedType).apply(env.lookupVariable(SymbolCatalog.AmpType).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(((Compound) Compound.nil)), null, globals).crossCons(((Compound) Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParentEnv).crossCons(((Compound) Compound.nil))), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.PropertySymbName, env.lookupVariable(SymbolCatalog.StringAppend).apply(z15843(env, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbName).crossCons(((Compound) Compound.nil))), null, globals))).forceAllSolutions();
			// Logical inverse of ImplementsExtInterface, as a TRUE/FALSE atom so it can drive the
			// stream step below.
			Flowable cnotImplementing = env.lookupVariable(SymbolCatalog.ImplementsExtInterface).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
			Flowable cmappingStream;
			if (cnotImplementing.getHead() != Globals.FALSE)
			{
				// Inverse of the shared-module test already used for ChangedType. It is
				// flat-mapped through internal function 14, which captures this evaluator together
				// with env and globals.
				Flowable cnotShared = env.lookupVariable(SymbolCatalog.TyperIsSharedModule).apply(env.lookupVariable(SymbolCatalog.CurrentModuleNameLower).crossCons(((Compound) Compound.nil)), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
				GoalEvaluator cthis = this;
				int cfunctionUid = 14;
				object[] cidentificationObjects = new object[] {env, globals};
				cmappingStream = cnotShared.flatmap(new GenericInternalFunction(cthis, cfunctionUid, cidentificationObjects));
			}
			else
			{
				// Implementing an external interface forces FALSE here. The next statement then
				// maps every argument through a new GoalEvaluator in mode 2 with MapSegment,
				// instead of calling z15873.
				cmappingStream = Globals.FALSE;
			}
			((cmappingStream.getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.MapSegment).apply(new GoalEvaluator(2, env, globals).crossCons(env.lookupVariable(SymbolCatalog.Args).crossCons(((Compound) Compound.nil))), null, globals) : z15873(env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.ChangedStatements, env.lookupVariable(SymbolCatalog.IsBody).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.Segment).apply(((Compound) Compound.nil), null, globals) : env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Body).crossCons(((Compound) Compound.nil)), null, globals))).forceAllSolutions();
			((env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.ChangedStatements).crossCons(((Compound) Compound.nil)), null, globals).getHead() != Globals.FALSE ? Globals.TRUE : m5886(env, globals))).forceAllSolutions();
			((env.lookupVariable(SymbolCatalog.IsATypeChanged).getHead() == Globals.FALSE ? Globals.TRUE : RunQueries(env, globals))).forceAllSolutions();
			// Rebuilds the definition. IsRenames, Attributes, IsDefault, Modifiers and ChangedType
			// are appended. SymbName and the AmpArgList of ChangedArgs each go in as one element,
			// and ChangedStatements is appended after them. OrigFunc's result sits as one element
			// between PrevMsgs and Rest.
			return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Prev).crossAppend(env.lookupVariable(SymbolCatalog.PrevMsgs).crossAppend(env.lookupVariable(SymbolCatalog.OrigFunc).apply(env.lookupVariable(SymbolCatalog.IsRenames).crossAppend(env.lookupVariable(SymbolCatalog.Attributes).crossAppend(env.lookupVariable(SymbolCatalog.IsDefault).crossAppend(env.lookupVariable(SymbolCatalog.Modifiers).crossAppend(env.lookupVariable(SymbolCatalog.ChangedType).crossAppend(env.lookupVariable(SymbolCatalog.SymbName).crossCons(env.lookupVariable(SymbolCatalog.AmpArgList).apply(env.lookupVariable(SymbolCatalog.ChangedArgs).crossAppend(((Compound) Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ChangedStatements).crossAppend(((Compound) Compound.nil))))))))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossAppend(((Compound) Compound.nil))))), null, globals);
		}
		
		/// <summary>
		/// Starts from TyperQualifyType of ChangedType. When PropPart equals LetPrefix and internal
		/// function 16 yields non-false, it replaces that with ResolveFrame's result. For module
		/// "m" and SymbName "f", changes are recorded under the ElementCompleteName "m" +
		/// DotSeparator + "f".
		/// </summary>
		public Flowable RunQueries(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.NewChangedType, env.lookupVariable(SymbolCatalog.TyperQualifyType).apply(env.lookupVariable(SymbolCatalog.ChangedType).crossAppend(((Compound) Compound.nil)), null, globals))).forceAllSolutions();
			Flowable cmatchingStream = env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.PropPart).crossCons(((Sexp) ComAtomTable.LetPrefix).crossCons(((Compound) Compound.nil))), null, globals);
			GoalEvaluator cthis = this;
			int cfunctionUid = 16;
			object[] cidentificationObjects = new object[] {env, globals};
			((cmatchingStream.flatmap(new GenericInternalFunction(cthis, cfunctionUid, cidentificationObjects)).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(SymbolCatalog.NewChangedType, ResolveFrame(env, globals)))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.ElementCompleteName, env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentModuleNameLower).crossCons(((Sexp) ComAtomTable.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.SymbName).crossCons(((Compound) Compound.nil)))), null, globals))).forceAllSolutions();
			// Records the old Type and the new type for this element before the argument record
			// and the merge.
			env.lookupVariable(SymbolCatalog.PpinfoAddChangedTypeInTypeCorrectorInfo).apply(env.lookupVariable(SymbolCatalog.ElementCompleteName).crossCons(env.lookupVariable(SymbolCatalog.Type).crossCons(env.lookupVariable(SymbolCatalog.NewChangedType).crossCons(((Compound) Compound.nil)))), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.PpinfoAddChangedArgsInTypeCorrectorInfo).apply(env.lookupVariable(SymbolCatalog.ElementCompleteName).crossCons(env.lookupVariable(SymbolCatalog.Args).crossCons(env.lookupVariable(SymbolCatalog.ChangedArgs).crossCons(((Compound) Compound.nil)))), null, globals).forceAllSolutions();
			// The merge takes the AmpFunType built from the new type and ChangedArgs, the original
			// Type, and whether Modifiers include the public marker. Its result is RunQueries'
			// result.
			return env.lookupVariable(SymbolCatalog.PpinfoMergeType).apply(env.lookupVariable(SymbolCatalog.ElementCompleteName).crossCons(env.lookupVariable(SymbolCatalog.AmpFunType).apply(env.lookupVariable(SymbolCatalog.NewChangedType).crossCons(env.lookupVariable(SymbolCatalog.ChangedArgs).crossCons(((Compound) Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Type).crossCons(env.lookupVariable(SymbolCatalog.SegmentIncludes).apply(env.lookupVariable(SymbolCatalog.AmpPublic).apply(((Compound) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Modifiers).crossCons(((Compound) Compound.nil))), null, globals).crossCons(((Compound) Compound.nil))))), null, globals);
		}
		
		/// <summary>
		/// Symbolic conditions throw. A FALSE condition does not stop here: it becomes a second
		/// test, whether PropPart equals SetPrefix, flat-mapped through internal function 15. Any
		/// other constant is returned unchanged.
		/// </summary>
		public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				Flowable cmatchingStream = env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.PropPart).crossCons(((Sexp) ComAtomTable.SetPrefix).crossCons(((Compound) Compound.nil))), null, globals);
				GoalEvaluator cthis = this;
				int cfunctionUid = 15;
				object[] cidentificationObjects = new object[] {env, globals};
				return cmatchingStream.flatmap(new GenericInternalFunction(cthis, cfunctionUid, cidentificationObjects));
			}
			return ((Flowable) arg);
		}
		
		/// <summary>
		/// Same symbolic check as ReduceCondition, but FALSE stays FALSE with no fallback test, and
		/// any other constant is returned as is.
		/// </summary>
		public Flowable ReduceConditionOrFalse(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			return arg;
		}
		
		public Flowable ResolveFrame(Environment env, Globals globals)
		{
			// Fetches the head of the stored type string for "module.name", built the same way as
			// ElementCompleteName in RunQueries.
			Sexp cfreeArgs = env.lookupVariable(SymbolCatalog.GetTypeStr).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentModuleNameLower).crossCons(((Sexp) ComAtomTable.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.SymbName).crossCons(((Compound) Compound.nil)))), null, globals).crossCons(((Compound) Compound.nil)), null, globals).getHead();
			
			Flowable cresult = null;
			Frame cframe = PairFrame.nil;
			// First tries the AmpFunType pattern on a fresh frame. On a match, the bound T is read
			// from an environment extended with that frame; only the local env variable changes.
			if ((cresult = CollectArguments(cfreeArgs, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cresult.getHead());
				return env.lookupVariable(SymbolCatalog.T);
			}
			else if ((cresult = BindExpression(cfreeArgs, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The fallback binds T to the whole expression, so a type that is not an
				// AmpFunType form comes back unchanged.
				env = env.adjoin((Frame) cresult.getHead());
				return env.lookupVariable(SymbolCatalog.T);
			}
			else
			{
				// Reached only if both attempts return the empty stream.
				throw new OutOfTheLanguageException((Flowable) ComAtomTable.MatchCaseDirective);
			}
		}
		
		/// <summary>
		/// Adds T to the given frame and returns the frame itself as the Flowable result.
		/// </summary>
		public Flowable BindExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.T, expr));
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only when the functor check for AmpFunType returns non-null. Its cdr holds the
		/// operands after the head, and the match continues on those.
		/// </summary>
		public Flowable CollectArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpFunType)) != null)
			{
				return BindFirstArgument(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// With operands (X a b), T is bound to X and matching continues on (a b). An AmpFunType
		/// with no operands gives the empty stream, which sends ResolveFrame to its fallback.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.T, exp.car));
				exp = ((Compound) exp.cdr);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds R to a segment of the remaining operands. With (a b) left, R holds a and b,
			// and T from BindFirstArgument stays in the same frame.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.R, new SegmentAtom(exp, ((Compound) Compound.nil))));
		}
	}
}
