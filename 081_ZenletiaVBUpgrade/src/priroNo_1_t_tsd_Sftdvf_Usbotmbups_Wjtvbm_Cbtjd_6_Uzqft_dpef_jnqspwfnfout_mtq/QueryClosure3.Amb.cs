/*
 * Rewrites one matched expression into a new call tree by trying four patterns in turn and
 * returning the result of the first that matches. Each pattern matcher starts from an empty frame
 * and yields a stream of binding frames. Only the first frame is used, and it is adjoined onto the
 * environment so that later variable lookups see its bindings. The first two patterns choose among
 * several method-call shapes through a chain of tests: a collection-maps flag paired with a test,
 * a switchable feature, and a C# generation flag. The last two patterns hand the extended
 * environment to helper evaluators, and when nothing matches the empty compound is returned.
 */
#pragma warning disable 108
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq{
	public partial class QueryClosure3 : ClosureAtom
	{
		/// <summary>
		/// Returns the rewritten form, or the empty compound when no pattern matches. The order of
		/// the four matcher calls sets priority, so an expression that fits several patterns gets
		/// the result of the earliest one.
		/// </summary>
		public Flowable EvaluateAmb (Environment env, Globals globals)
		{
			// The expression to rewrite is the head of the Expr binding, and every matcher below
			// receives this same value.
			Sexp expr = env.lookupVariable(SymbolCatalog.Expr).getHead();
			// Each matcher begins from this empty frame, so bindings from a failed attempt never
			// carry into the next one.
			Frame emptyFrame = PairFrame.nil;

			// First pattern. A failed match returns the shared empty stream object, and the test
			// below compares by reference against it.
			Flowable frames = EvaluateBodyFunctor(expr, emptyFrame, env, globals);
			if ((object)frames != (object)KStream.theEmptyStream) {
				// Only the first frame is taken. Reassigning env means every lookupVariable below
				// sees this pattern's bindings, such as X, Arg1 and ArgTargetType.
				env = env.adjoin((Frame)(object)frames.getHead());
				Flowable result;
				// CheckAllSatisfy runs only when SpecialCollectionMapsQ is not FALSE. With the
				// flag off, the test is FALSE without being evaluated.
				Flowable bodyTest = (object)env.lookupVariable(SymbolCatalog.SpecialCollectionMapsQ).getHead() == (object)Globals.FALSE ? Globals.FALSE : CheckAllSatisfy(env, globals);
				// Flag on and CheckAllSatisfy passed: builds a call of the Add member on the
				// target with two arguments.
				if ((object)bodyTest.getHead() != (object)Globals.FALSE) {
					// ColonCall, ColonDot and ColonId build the call, member-access and identifier
					// nodes, so the result is a tree rather than an executed call.
					Flowable call = env.lookupVariable(SymbolCatalog.ColonCall);
					Flowable dot = env.lookupVariable(SymbolCatalog.ColonDot);
					// The target is ArrowRes applied to X. Argument lists are built with crossCons
					// and end in the empty compound.
					Flowable target = env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.X).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
					Flowable id = env.lookupVariable(SymbolCatalog.ColonId);
					// The one-element list holding AddName is built on first use and stored back
					// in VbNameMappings, so later calls reuse the same compound. Every Add branch
					// below shares this cache slot.
					Compound addNameList = VbNameMappings.PendingCompound172;
					if (addNameList == null) {
						addNameList = new Compound((Sexp)VbNameMappings.AddName, (Compound)Compound.nil);
						VbNameMappings.PendingCompound172 = addNameList;
					}
					// Builds the member access target.Add as dot over (target, id(AddName)); call
					// then wraps that access together with its argument list.
					Flowable addMember = dot.apply(target.crossCons(id.apply(addNameList, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
					// Each argument is ForceType applied to ArgTargetType and Arg1.
					Flowable firstArg = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.ArgTargetType).crossCons(env.lookupVariable(SymbolCatalog.Arg1).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
					Flowable secondArg = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.ArgTargetType).crossCons(env.lookupVariable(SymbolCatalog.Arg1).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
					result = call.apply(addMember.crossCons(firstArg.crossCons(secondArg.crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
				} else if ((object)env.lookupVariable(SymbolCatalog.SpecialCollectionMapsQ).getHead() != (object)Globals.FALSE) {
					Flowable call = env.lookupVariable(SymbolCatalog.ColonCall);
					Flowable dot = env.lookupVariable(SymbolCatalog.ColonDot);
					Flowable target = env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.X).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
					Flowable id = env.lookupVariable(SymbolCatalog.ColonId);
					Compound addNameList = VbNameMappings.PendingCompound172;
					if (addNameList == null) {
						addNameList = new Compound((Sexp)VbNameMappings.AddName, (Compound)Compound.nil);
						VbNameMappings.PendingCompound172 = addNameList;
					}
					Flowable addMember = dot.apply(target.crossCons(id.apply(addNameList, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
					Flowable valueArg = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.ArgTargetType).crossCons(env.lookupVariable(SymbolCatalog.Arg1).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
					result = call.apply(addMember.crossCons(valueArg.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
				} else if ((object)MUtils.the_sexecuting(SymbolCatalog.IsFeatureOnQ, env.lookupVariable(SymbolCatalog.StarSwitchableFeatureManager)).apply(env.lookupVariable(SymbolCatalog.SwFeaturePlusCollectionToNative).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead() != (object)Globals.FALSE) {
					Flowable call = env.lookupVariable(SymbolCatalog.ColonCall);
					Flowable dot = env.lookupVariable(SymbolCatalog.ColonDot);
					Flowable target = env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.X).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
					Flowable id = env.lookupVariable(SymbolCatalog.ColonId);
					Compound addNameList = VbNameMappings.PendingCompound172;
					if (addNameList == null) {
						addNameList = new Compound((Sexp)VbNameMappings.AddName, (Compound)Compound.nil);
						VbNameMappings.PendingCompound172 = addNameList;
					}
					// Same target.Add access as above. The branch then builds a generated key to
					// pass ahead of the value.
					Flowable addMember = dot.apply(target.crossCons(id.apply(addNameList, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
					Flowable toStringCall = env.lookupVariable(SymbolCatalog.ColonCall);
					Flowable toStringDot = env.lookupVariable(SymbolCatalog.ColonDot);
					Flowable newGuidCall = env.lookupVariable(SymbolCatalog.ColonCall);
					Flowable newGuidDot = env.lookupVariable(SymbolCatalog.ColonDot);
					Flowable guidTypeId = env.lookupVariable(SymbolCatalog.ColonId);
					// The lists for SystemGuidTypeText, NewGuidName and ToStringName use the same
					// build-once cache as AddName, each in its own VbNameMappings slot.
					Compound guidTypeList = VbNameMappings.PendingCompound171;
					if (guidTypeList == null) {
						guidTypeList = new Compound((Sexp)VbNameMappings.SystemGuidTypeText, (Compound)Compound.nil);
						VbNameMappings.PendingCompound171 = guidTypeList;
					}
					// guidType is an identifier node built from SystemGuidTypeText.
					Flowable guidType = guidTypeId.apply(guidTypeList, (Flowable)null, globals);
					Flowable newGuidId = env.lookupVariable(SymbolCatalog.ColonId);
					Compound newGuidList = VbNameMappings.PendingCompound170;
					if (newGuidList == null) {
						newGuidList = new Compound((Sexp)VbNameMappings.NewGuidName, (Compound)Compound.nil);
						VbNameMappings.PendingCompound170 = newGuidList;
					}
					// Calls the NewGuidName member on guidType with no arguments. The trailing
					// crossCons with the empty compound makes the access the only item in the
					// call's list.
					Flowable newGuid = newGuidCall.apply(newGuidDot.apply(guidType.crossCons(newGuidId.apply(newGuidList, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
					Flowable toStringId = env.lookupVariable(SymbolCatalog.ColonId);
					Compound toStringList = VbNameMappings.PendingCompound169;
					if (toStringList == null) {
						toStringList = new Compound((Sexp)VbNameMappings.ToStringName, (Compound)Compound.nil);
						VbNameMappings.PendingCompound169 = toStringList;
					}
					// Wraps the previous tree in a call of ToStringName on it, so the key
					// expression is produced inside the generated code each time it runs, not
					// taken from Arg2.
					Flowable guidKey = toStringCall.apply(toStringDot.apply(newGuid.crossCons(toStringId.apply(toStringList, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
					// Here the value is ArrowRes of Arg1, with no ForceType coercion, unlike the
					// two branches above.
					Flowable valueArg = env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Arg1).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
					// Argument order is the generated key first, then the value.
					result = call.apply(addMember.crossCons(guidKey.crossCons(valueArg.crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
				} else if ((object)env.lookupVariable(SymbolCatalog.StarGenerateCsharp).getHead() != (object)Globals.FALSE) {
					Flowable call = env.lookupVariable(SymbolCatalog.ColonCall);
					Flowable dot = env.lookupVariable(SymbolCatalog.ColonDot);
					Flowable target = env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.X).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
					Flowable id = env.lookupVariable(SymbolCatalog.ColonId);
					Compound addNameList = VbNameMappings.PendingCompound172;
					if (addNameList == null) {
						addNameList = new Compound((Sexp)VbNameMappings.AddName, (Compound)Compound.nil);
						VbNameMappings.PendingCompound172 = addNameList;
					}
					// StarGenerateCsharp branch: reached only when the maps flag and the feature
					// are both off. It builds a four-argument Add.
					Flowable addMember = dot.apply(target.crossCons(id.apply(addNameList, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
					Flowable valueArg = env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Arg1).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
					// Three ColonNothing placeholders follow the value, which gives Add(value,
					// nothing, nothing, nothing).
					Flowable missingKey = env.lookupVariable(SymbolCatalog.ColonNothing).apply((Compound)Compound.nil, (Flowable)null, globals);
					Flowable missingBefore = env.lookupVariable(SymbolCatalog.ColonNothing).apply((Compound)Compound.nil, (Flowable)null, globals);
					Flowable missingAfter = env.lookupVariable(SymbolCatalog.ColonNothing).apply((Compound)Compound.nil, (Flowable)null, globals);
					result = call.apply(addMember.crossCons(valueArg.crossCons(missingKey.crossCons(missingBefore.crossCons(missingAfter.crossCons((Flowable)Compound.nil))))), (Flowable)null, globals);
				} else if ((object)((Sexp)Globals.TRUE).getHead() != (object)Globals.FALSE) {
					result = Compound.nil;
				} else result = Globals.FALSE;
				// Returns at once, so a match on the first pattern never falls through to the
				// later ones, even when the result is the empty compound.
				return result;
			}

			// Second pattern, tried only after the first one yields the empty stream. env is still
			// unextended here, because adjoin happens only inside a successful branch.
			frames = EvaluateArgsWithFunctor(expr, emptyFrame, env, globals);
			if ((object)frames != (object)KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)frames.getHead());
				Flowable result;
				// Same shape as before: EvaluateTruthTest replaces CheckAllSatisfy and runs only
				// when SpecialCollectionMapsQ is not FALSE.
				Flowable argsTest = (object)env.lookupVariable(SymbolCatalog.SpecialCollectionMapsQ).getHead() == (object)Globals.FALSE ? Globals.FALSE : EvaluateTruthTest(env, globals);
				// Test passed: builds target.Insert(index, value) instead of Add, with the
				// InsertName list cached in its own slot.
				if ((object)argsTest.getHead() != (object)Globals.FALSE) {
					Flowable call = env.lookupVariable(SymbolCatalog.ColonCall);
					Flowable dot = env.lookupVariable(SymbolCatalog.ColonDot);
					Flowable target = env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.X).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
					Flowable id = env.lookupVariable(SymbolCatalog.ColonId);
					Compound insertNameList = VbNameMappings.PendingCompound168;
					if (insertNameList == null) {
						insertNameList = new Compound((Sexp)VbNameMappings.InsertName, (Compound)Compound.nil);
						VbNameMappings.PendingCompound168 = insertNameList;
					}
					Flowable insertMember = dot.apply(target.crossCons(id.apply(insertNameList, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
					Flowable simplify = env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression);
					Flowable minus = env.lookupVariable(SymbolCatalog.ColonMinus);
					// The position is Arg2 coerced by ForceType to the type that AmpLong yields.
					Flowable longPosition = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpLong).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.Arg2).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
					// The index is the position minus OneInt, passed through
					// SimplifyArithmeticExpression. For an Arg2 of 3, the tree handed to the
					// simplifier is 3 minus OneInt.
					Flowable index = simplify.apply(minus.apply(longPosition.crossCons(((Sexp)VbNameMappings.OneInt).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
					// The value is Arg1 coerced to ArgTargetType and comes after the index.
					Flowable valueArg = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.ArgTargetType).crossCons(env.lookupVariable(SymbolCatalog.Arg1).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
					result = call.apply(insertMember.crossCons(index.crossCons(valueArg.crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
				} else if ((object)env.lookupVariable(SymbolCatalog.SpecialCollectionMapsQ).getHead() != (object)Globals.FALSE) {
					Flowable call = env.lookupVariable(SymbolCatalog.ColonCall);
					Flowable dot = env.lookupVariable(SymbolCatalog.ColonDot);
					Flowable target = env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.X).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
					Flowable id = env.lookupVariable(SymbolCatalog.ColonId);
					Compound addNameList = VbNameMappings.PendingCompound172;
					if (addNameList == null) {
						addNameList = new Compound((Sexp)VbNameMappings.AddName, (Compound)Compound.nil);
						VbNameMappings.PendingCompound172 = addNameList;
					}
					Flowable addMember = dot.apply(target.crossCons(id.apply(addNameList, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
					Flowable keyArg = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.ArgTargetType).crossCons(env.lookupVariable(SymbolCatalog.Arg2).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
					Flowable valueArg = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.ArgTargetType).crossCons(env.lookupVariable(SymbolCatalog.Arg1).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
					result = call.apply(addMember.crossCons(keyArg.crossCons(valueArg.crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
				} else if ((object)MUtils.the_sexecuting(SymbolCatalog.IsFeatureOnQ, env.lookupVariable(SymbolCatalog.StarSwitchableFeatureManager)).apply(env.lookupVariable(SymbolCatalog.SwFeaturePlusCollectionToNative).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead() != (object)Globals.FALSE) {
					Flowable call = env.lookupVariable(SymbolCatalog.ColonCall);
					Flowable dot = env.lookupVariable(SymbolCatalog.ColonDot);
					Flowable target = env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.X).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
					Flowable id = env.lookupVariable(SymbolCatalog.ColonId);
					Compound addNameList = VbNameMappings.PendingCompound172;
					if (addNameList == null) {
						addNameList = new Compound((Sexp)VbNameMappings.AddName, (Compound)Compound.nil);
						VbNameMappings.PendingCompound172 = addNameList;
					}
					Flowable addMember = dot.apply(target.crossCons(id.apply(addNameList, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
					// Key precedes value in this call.
					Flowable keyArg = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpString).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.Arg2).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
					Flowable valueArg = env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Arg1).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
					result = call.apply(addMember.crossCons(keyArg.crossCons(valueArg.crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
				} else if ((object)env.lookupVariable(SymbolCatalog.StarGenerateCsharp).getHead() != (object)Globals.FALSE) {
					Flowable call = env.lookupVariable(SymbolCatalog.ColonCall);
					Flowable dot = env.lookupVariable(SymbolCatalog.ColonDot);
					Flowable target = env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.X).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
					Flowable id = env.lookupVariable(SymbolCatalog.ColonId);
					Compound addNameList = VbNameMappings.PendingCompound172;
					if (addNameList == null) {
						addNameList = new Compound((Sexp)VbNameMappings.AddName, (Compound)Compound.nil);
						VbNameMappings.PendingCompound172 = addNameList;
					}
					Flowable addMember = dot.apply(target.crossCons(id.apply(addNameList, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
					Flowable valueArg = env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Arg1).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
					Flowable keyArg = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpString).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.Arg2).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
					Flowable missingBefore = env.lookupVariable(SymbolCatalog.ColonNothing).apply((Compound)Compound.nil, (Flowable)null, globals);
					Flowable missingAfter = env.lookupVariable(SymbolCatalog.ColonNothing).apply((Compound)Compound.nil, (Flowable)null, globals);
					// Five-element list: value, key and the two placeholders, applied to
					// target.Add through call.
					result = call.apply(addMember.crossCons(valueArg.crossCons(keyArg.crossCons(missingBefore.crossCons(missingAfter.crossCons((Flowable)Compound.nil))))), (Flowable)null, globals);
				} else if ((object)((Sexp)Globals.TRUE).getHead() != (object)Globals.FALSE) {
					result = Compound.nil;
				} else result = Globals.FALSE;
				return result;
			}

			// Third pattern: its first frame extends env, and EvaluateFullQuery produces the whole
			// result.
			frames = MatchQueryFunctor(expr, emptyFrame, env, globals);
			if ((object)frames != (object)KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)frames.getHead());
				return EvaluateFullQuery(env, globals);
			}

			// Fourth pattern, handled the same way through EvaluateExpandedFrames.
			frames = ExpandFunctorFrames(expr, emptyFrame, env, globals);
			if ((object)frames != (object)KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)frames.getHead());
				return EvaluateExpandedFrames(env, globals);
			}

			// No pattern matched. This is the same empty compound that the fallback branches
			// return, so the result alone does not show whether a pattern matched.
			return Compound.nil;
		}
	}
}
