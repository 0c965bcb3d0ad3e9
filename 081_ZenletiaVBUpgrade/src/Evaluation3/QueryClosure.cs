/*
 * Implements a closure atom whose apply runs one of four bodies, chosen by closureid, after first
 * matching the call's argument list. Body 3 computes a type for a one-argument expression. Body 2
 * computes ExpandedFunctionRef and stores it. Bodies 1 and 0 copy their single argument into
 * InhibitDefaultPropertyExpansion or TypeSymbol. Each body is built from small pattern matchers
 * that return either a Frame of new bindings or KStream.theEmptyStream for no match; the caller
 * adjoins the head frame onto the environment and reads the bound names back with lookupVariable.
 * Alternatives are joined with interleave and GenericPromise and filtered with flatmap and
 * GenericInternalFunction, each carrying this object and a numeric label that call uses to pick
 * the matcher to run.
 */
using System;

namespace Zenletia.VBUpgrade.Evaluation3
{
	/// <summary>
	/// The class holds no per-call fields apart from closureid; the matchers pass results to each
	/// other only through frames and environment variables. Because of this, the order of the
	/// define and set calls below matters whenever a later step looks a name up.
	/// </summary>
	[Serializable()]
	public class QueryClosure : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Argument matcher for body 3: succeeds only for an argument list of exactly one element
		/// and binds that element to Functor in a fresh frame. For example, (x) yields a frame
		/// {Functor = x}, while () or (x y) yields the empty stream.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts from the empty PairFrame, so the returned frame holds only the bindings added
			// here and shadows nothing until apply adjoins it.
			Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The test rejects an empty list, and also any list whose cdr is not nil, meaning more
			// than one element; both cases fall through to the empty-stream return below.
			if ((((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp) == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  ||  (((Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr) != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
			}
			else
			{
				// Functor is the name EvaluateGoal and its helpers later read back to reach the
				// argument being typed.
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.Functor), ((Kablok.Runtime.evaluator.streams.Flowable) ((Kablok.Runtime.parser.sexpressions.Sexp) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).car))));
				return cframe;
			}
			// The empty stream is the no-match signal; apply compares r against it by reference
			// and then takes its fallback path.
			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body 3: decides the type to return for the expression bound to Functor. It first may set
		/// a flag, then tests three cases in order. A matching control-type call gets a fixed
		/// function type from DefineResultVariable. A qualifying CreateObject call is resolved
		/// through a ProgID. Any other expression is rewritten by EvaluateBranch and passed to the
		/// symbol table's GetType.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable EvaluateGoal(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// CheckGoalSucceeds returns TRUE only when Functor's type has the scrollbar
			// control-array shape it matches; any other result counts as success here as long as
			// it is not FALSE.
			if (((Kablok.Runtime.parser.sexpressions.Sexp) CheckGoalSucceeds(env, globals).getHead()) != Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// The flag is set on the existing variable, not defined in a new frame, so the
				// change stays visible after this call returns. It is forced immediately so that
				// it happens even though its result is discarded.
				env.setVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.TranslatingControlArrayScrollbar), ((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.evaluator.Globals.TRUE)).forceAllSolutions();
			}
			// Both functions are fetched once and used only in the first case test below.
			Kablok.Runtime.evaluator.streams.Flowable isEqualFunction = ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.IsEqual)));
			// ampIdFunction is applied to leftCall to build the value that Functor is compared
			// with.
			Kablok.Runtime.evaluator.streams.Flowable ampIdFunction = ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.AmpId)));
			Kablok.Runtime.parser.sexpressions.compounds.Compound leftCall;
			// The one-element compound holding LeftName is built once and cached in
			// VbNameTable.PlaceholderCompound17. Later calls reuse the same instance instead of
			// allocating a new one.
			if (VbNameTable.PlaceholderCompound17 != null)
			{
				leftCall = VbNameTable.PlaceholderCompound17;
			}
			else
			{
				// A one-element list whose only item is LeftName, used as the argument list for
				// ampIdFunction.
				leftCall = new Kablok.Runtime.parser.sexpressions.compounds.Compound(((Kablok.Runtime.parser.sexpressions.Sexp) VbNameTable.LeftName), ((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				VbNameTable.PlaceholderCompound17 = leftCall;
			}
			// isControlTypeCall ends up TRUE only when all three nested tests pass. Every early
			// exit assigns FALSE, so the variable is always set before it is read at the next if.
			Kablok.Runtime.evaluator.streams.Flowable isControlTypeCall;
			// First test: isEqual compares ampIdFunction applied to (LeftName) against the Functor
			// value. A FALSE head sends control straight to the FALSE assignment in the outer
			// else.
			if (((Kablok.Runtime.parser.sexpressions.Sexp) isEqualFunction.apply(((Kablok.Runtime.evaluator.streams.Flowable) ampIdFunction.apply(((Kablok.Runtime.parser.sexpressions.compounds.Compound) leftCall), (Kablok.Runtime.evaluator.streams.Flowable) null, globals)).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.Functor))).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead()) != Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Second test: the symbol table's TypeExtends is applied to (CurrentModuleName,
				// VbControlTypeName); this call is made only after the first test passes.
				if (((Kablok.Runtime.parser.sexpressions.Sexp) Kablok.Runtime.matcher.MUtils.the_sexecuting(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.TypeExtends), ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.SymbolTableName)))).apply(((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.CurrentModuleName))).crossCons(((Kablok.Runtime.parser.sexpressions.Sexp) VbNameTable.VbControlTypeName).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead()) != Kablok.Runtime.evaluator.Globals.FALSE)
				{
					// Third test: IsEmptySegment on Exps. Note the inversion: an empty Exps gives
					// FALSE and a non-empty Exps gives TRUE, so only a call that has expressions
					// qualifies.
					if (((Kablok.Runtime.parser.sexpressions.Sexp) ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.IsEmptySegment))).apply(((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.Exps))).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead()) != Kablok.Runtime.evaluator.Globals.FALSE)
					{
						isControlTypeCall = ((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.evaluator.Globals.FALSE);
					}
					else
					{
						isControlTypeCall = ((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.evaluator.Globals.TRUE);
					}
				}
				else
				{
					isControlTypeCall = ((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.evaluator.Globals.FALSE);
				}
			}
			else
			{
				isControlTypeCall = ((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.evaluator.Globals.FALSE);
			}
			// Compares the head of the flag with FALSE rather than with TRUE, the same convention
			// used throughout for predicate results.
			if (((Kablok.Runtime.parser.sexpressions.Sexp) isControlTypeCall.getHead()) != Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Control-type calls skip the other two cases and return NewType as
				// DefineResultVariable leaves it.
				return DefineResultVariable(env, globals);
			}
			// Both conditions must hold: the complete name that GetCompleteNameSub gives for
			// Functor equals CreateObjectName, and SegmentLength of Exps is greater than
			// ZeroValue. The && operator means the length is not computed when the name test
			// fails.
			if ((((Kablok.Runtime.parser.sexpressions.Sexp) ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.IsEqual))).apply(((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.matcher.MUtils.the_sexecuting(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.GetCompleteNameSub), ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.SymbolTableName)))).apply(((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.Functor))).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Kablok.Runtime.evaluator.streams.Flowable) null, globals)).crossCons(((Kablok.Runtime.parser.sexpressions.Sexp) VbNameTable.CreateObjectName).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead()) != Kablok.Runtime.evaluator.Globals.FALSE)
				&& (((Kablok.Runtime.parser.sexpressions.Sexp) ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.GreaterThan))).apply(((Kablok.Runtime.evaluator.streams.Flowable) ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.SegmentLength))).apply(((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.Exps))).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Kablok.Runtime.evaluator.streams.Flowable) null, globals)).crossCons(((Kablok.Runtime.parser.sexpressions.Sexp) VbNameTable.ZeroValue).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead()) != Kablok.Runtime.evaluator.Globals.FALSE))
			{
				// Only calls that pass both tests go through ProgID resolution; a CreateObject
				// call with no expressions falls through to the default case.
				return ResolveProgIdClass(env, globals);
			}
			// Default case: EvaluateBranch may rewrite a dotted Functor before the symbol table's
			// GetType is applied to the result. The type returned by GetType is the closure's
			// result.
			return Kablok.Runtime.matcher.MUtils.the_sexecuting(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.GetType), ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.SymbolTableName)))).apply(((Kablok.Runtime.evaluator.streams.Flowable) EvaluateBranch(env, globals)).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Builds a fixed function type with AmpFunType: result AmpString, and a Segment of two
		/// AmpArg parameters, (AmpByval, AmpString, StringName) and (AmpByval, AmpLong,
		/// LengthName). It defines this as NewType, records it on Functor through SetInfo and
		/// returns it.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable DefineResultVariable(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			((Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.NewType), ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.AmpFunType))).apply(
				((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.AmpString))).apply(((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(
					((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.Segment))).apply(
						((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.AmpArg))).apply(
							((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.AmpByval))).apply(((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(
								((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.AmpString))).apply(((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(
									((Kablok.Runtime.parser.sexpressions.Sexp) VbNameTable.StringName).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(
						((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.AmpArg))).apply(
							((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.AmpByval))).apply(((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(
								((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.AmpLong))).apply(((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(
									((Kablok.Runtime.parser.sexpressions.Sexp) VbNameTable.LengthName).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			// SetInfo on Functor receives a one-element list holding Bag(VbaStringsName, NewType,
			// TRUE). NewType is read back by lookup, so the define above must already be forced
			// before this line runs.
			Kablok.Runtime.matcher.MUtils.the_sexecuting(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.SetInfo), ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.Functor)))).apply(
				((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.Bag))).apply(((Kablok.Runtime.parser.sexpressions.Sexp) VbNameTable.VbaStringsName).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.NewType))).crossCons(((Kablok.Runtime.parser.sexpressions.Sexp) Kablok.Runtime.evaluator.Globals.TRUE).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			// The value is read back from the environment rather than kept in a local, so the
			// caller gets exactly what was defined.
			return ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.NewType)));
		}
		/// <summary>
		/// Resolves the result type of a CreateObject call. It takes the first expression as
		/// ClassSymbol, resolves it to NewClassName, and looks up a type name through
		/// RegistryUtils.GetTypeNameFromProgId when that name is a string. It then picks ResultType
		/// and finally rebuilds Functor's function type through TryMatchClause.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable ResolveProgIdClass(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			((Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.ClassSymbol), ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.SegmentFirst))).apply(((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.Exps))).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			((Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.NewClassName), ((Kablok.Runtime.evaluator.streams.Flowable) ResolveProgIdBinding(env, globals)))).forceAllSolutions();
			// The registry lookup runs only for a string NewClassName. The string is unwrapped to
			// a .NET string for GetTypeNameFromProgId and wrapped again. A non-string NewClassName
			// gets VbNameTable.EmptyString as Typename instead.
			if (((Kablok.Runtime.parser.sexpressions.Sexp) ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.IsString))).apply(((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.NewClassName))).crossCons(((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead()) != Kablok.Runtime.evaluator.Globals.FALSE)
			{
				((Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.Typename), ((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.kni.ImportUtils.wrapString(RegistryUtils.GetTypeNameFromProgId(Kablok.Runtime.kni.ImportUtils.unWrapAsString(((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.NewClassName))))))))).forceAllSolutions();
			}
			else
			{
				((Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.Typename), ((Kablok.Runtime.evaluator.streams.Flowable) VbNameTable.EmptyString))).forceAllSolutions();
			}
			// hasTypeName is TRUE only when Typename is a string that is not equal to
			// VbNameTable.EmptyString. The registry result and the else branch above both pass
			// through this test.
			Kablok.Runtime.evaluator.streams.Flowable hasTypeName;
			// The IsString check comes first, so the equality test is not reached for a non-string
			// Typename.
			if (((Kablok.Runtime.parser.sexpressions.Sexp) ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.IsString))).apply(((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.Typename))).crossCons(((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead()) != Kablok.Runtime.evaluator.Globals.FALSE)
			{
				if (((Kablok.Runtime.parser.sexpressions.Sexp) ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.IsEqual))).apply(((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.Typename))).crossCons(((Kablok.Runtime.parser.sexpressions.Sexp) VbNameTable.EmptyString).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead()) != Kablok.Runtime.evaluator.Globals.FALSE)
				{
					hasTypeName = ((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.evaluator.Globals.FALSE);
				}
				else
				{
					hasTypeName = ((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.evaluator.Globals.TRUE);
				}
			}
			else
			{
				hasTypeName = ((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.evaluator.Globals.FALSE);
			}
			// Three-way choice, tried in order: use the registry Typename when it is present;
			// otherwise use NewClassName when it is a string; otherwise fall back to AmpVariant.
			// For example, a ProgID string that yields no registry name still reaches
			// CompleteNameToTypeDot through the second branch.
			Kablok.Runtime.evaluator.streams.Flowable resultType;
			// First branch: CompleteNameToTypeDot converts the registry type name into a type.
			if (((Kablok.Runtime.parser.sexpressions.Sexp) hasTypeName.getHead()) != Kablok.Runtime.evaluator.Globals.FALSE)
			{
				resultType = ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.CompleteNameToTypeDot))).apply(((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.Typename))).crossCons(((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else if (((Kablok.Runtime.parser.sexpressions.Sexp) ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.IsString))).apply(((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.NewClassName))).crossCons(((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead()) != Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Second branch: the raw NewClassName string is converted directly by
				// CompleteNameToTypeDot.
				resultType = ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.CompleteNameToTypeDot))).apply(((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.NewClassName))).crossCons(((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
			{
				// Third branch: no string class name is available, so the result type is
				// AmpVariant applied to no arguments.
				resultType = ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.AmpVariant))).apply(((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			((Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.ResultType), resultType)).forceAllSolutions();
			// ResultType must already be defined here, because TryMatchClause reads it when it
			// rebuilds the function type.
			return TryMatchClause(env, globals);
		}
		/// <summary>
		/// Replaces the result part of Functor's type with ResultType. For a type (AmpFunType R P)
		/// it returns AmpFunType(ResultType, P). Any type of another shape is returned unchanged
		/// through the Other binding.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable TryMatchClause(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// The type comes from the symbol table's GetType applied to Functor. Only the head of
			// the resulting stream is matched.
			Kablok.Runtime.parser.sexpressions.Sexp head = Kablok.Runtime.matcher.MUtils.the_sexecuting(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.GetType), ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.SymbolTableName)))).apply(((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.Functor))).crossCons(((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead();
			Kablok.Runtime.evaluator.streams.Flowable match = null;
			Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The first pattern needs an AmpFunType with exactly two arguments and binds the
			// second to Params.
			if ((match = CheckFunctorExpression(head, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) match.getHead()));
				// Params comes from the adjoined match frame, while ResultType comes from the
				// enclosing environment defined in ResolveProgIdClass.
				return ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.AmpFunType))).apply(((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.ResultType))).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.Params))).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
			{
				// AddExpressionBinding binds Other to the whole type and returns a frame, so this
				// second pattern matches any type the first rejected.
				if ((match = AddExpressionBinding(head, Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) match.getHead()));
					// Returns the unchanged type of Functor.
					return ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.Other)));
				}
				else
				{
					throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(((Kablok.Runtime.evaluator.streams.Flowable) VbNameTable.MatchCaseName));
				}
			}
		}
		/// <summary>
		/// Catch-all matcher: binds Other to the expression as it is and always returns the
		/// extended frame, never the empty stream.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable AddExpressionBinding(Kablok.Runtime.parser.sexpressions.Sexp expr, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.Other, ((Kablok.Runtime.evaluator.streams.Flowable) expr)));
			return cframe;
		}
		/// <summary>
		/// Accepts only expressions that wfeFunctorCheckExpression recognises with AmpFunType. On
		/// success, the cdr of the returned compound, the arguments after the head, goes to
		/// BindSecondArgument.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable CheckFunctorExpression(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Kablok.Runtime.parser.sexpressions.Sexp) exp), ((Kablok.Runtime.parser.sexpressions.Sexp) WellKnownSymbols.AmpFunType))) != null)
			{
				return BindSecondArgument(((Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr), cframe, env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly two arguments. It ignores the first, the current result type, and binds
		/// the second to Params. For example, (R P) yields {Params = P}, while a list of one or
		/// three elements yields the empty stream.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Length counts the arguments after the head, so 2 means a result type followed by a
			// parameter part.
			if (((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).Length() == 2)
			{
				// Steps past the first argument, which is deliberately left unbound.
				exp = ((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.Params), ((Kablok.Runtime.evaluator.streams.Flowable) ((Kablok.Runtime.parser.sexpressions.Sexp) exp.car))));
				exp = ((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
				return cframe;
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Turns the ClassSymbol value into NewClassName. A plain string atom, or an AmpParen
		/// wrapping a single string atom, is kept as it is. Anything else is passed to
		/// GetConstValue.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable ResolveProgIdBinding(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Matches only the head of the ClassSymbol stream, the first expression taken from
			// Exps.
			Kablok.Runtime.parser.sexpressions.Sexp head = ((Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.ClassSymbol)).getHead());
			Kablok.Runtime.evaluator.streams.Flowable match = null;
			Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The combined matcher yields a frame binding Chars for either accepted string form,
			// or the empty stream when neither form applies.
			if ((match = InterleaveWithPromise(head, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) match.getHead()));
				// The Chars binding is not used here; the match only confirms the form.
				// ClassSymbol is then read from the enclosing environment and returned unchanged.
				return ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.ClassSymbol)));
			}
			else
			{
				// The no-match path adjoins an empty PairFrame, so every lookup below still sees
				// the enclosing bindings.
				match = Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) match.getHead()));
				// GetConstValue resolves a non-string class expression, for example a constant
				// name, into the value used as NewClassName.
				return ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.GetConstValue))).apply(((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.ClassSymbol))).crossCons(((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
		}
		/// <summary>
		/// Joins two alternatives with interleave. MatchStringAtom runs at once on the bare
		/// expression. The AmpParen form is wrapped in a GenericPromise and is not evaluated here.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable InterleaveWithPromise(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame is saved before the first matcher runs, so the promised alternative starts
			// from the same bindings.
			Kablok.Runtime.evaluator.environments.Frame _cframe = cframe;
			Kablok.Runtime.evaluator.streams.Flowable _promiseOrNARes = null;
			_promiseOrNARes = MatchStringAtom(exp, cframe, env, globals);
			// Label 4 selects the case in call that passes these four saved values to
			// MatchFunctorAtom; the array order must match the casts there.
			return _promiseOrNARes.interleave(new Kablok.Runtime.utils.GenericPromise(this, 4, new Object[] { exp, _cframe, env, globals }));
		}
		/// <summary>
		/// Entry point reached from call label 4; forwards to the AmpParen matcher.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchFunctorAtom(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFunctorExpression(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts an expression with AmpParen as functor and hands its argument list to
		/// DispatchStringArgument; anything else yields the empty stream.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Kablok.Runtime.parser.sexpressions.Sexp) exp), ((Kablok.Runtime.parser.sexpressions.Sexp) WellKnownSymbols.AmpParen))) != null)
			{
				return DispatchStringArgument(((Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr), cframe, env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one argument. Nil, or a list whose cdr is not nil, is rejected; the
		/// single element is then tested as a string.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable DispatchStringArgument(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp) == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  ||  (((Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr) != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return DispatchStringAtom(((Kablok.Runtime.parser.sexpressions.Sexp) exp.car), cframe, env, globals);
			}
		}
		/// <summary>
		/// Only a StringAtom passes. Its text becomes a char list through toCharList before it is
		/// bound.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable DispatchStringAtom(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return SegmentFromCharList(((Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes the char list twice, as the expression and as the iseg parameter of
		/// AddStringSegmentBinding.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable SegmentFromCharList(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return AddStringSegmentBinding(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Chars to a new SegmentAtom built from the char list and Compound.nil. The extended
		/// frame is returned, so this step always succeeds once reached.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable AddStringSegmentBinding(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.Chars, ((Kablok.Runtime.evaluator.streams.Flowable) new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp), ((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		/// <summary>
		/// Direct alternative of InterleaveWithPromise: a bare StringAtom is accepted and its
		/// characters bound to Chars; any other expression yields the empty stream.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchStringAtom(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return MatchCharList(((Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same forwarding as SegmentFromCharList, for the bare-string branch.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchCharList(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return AddCharSegmentBinding(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Identical binding to AddStringSegmentBinding: Chars is bound to a SegmentAtom over the
		/// whole char list.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable AddCharSegmentBinding(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.Chars, ((Kablok.Runtime.evaluator.streams.Flowable) new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp), ((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		/// <summary>
		/// Rewrites a dotted Functor before its type is taken. When Functor is AmpDot(Item,
		/// IdSymbol) and Item is a user control whose type's complete name does not come from
		/// another project, the result is AmpDot(EvaluateSubgoal(), IdSymbol). In every other case
		/// Functor is returned unchanged.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable EvaluateBranch(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.parser.sexpressions.Sexp head = ((Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.Functor)).getHead());
			Kablok.Runtime.evaluator.streams.Flowable match = null;
			Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The match binds Item to the left operand and IdSymbol to the right operand of a
			// two-argument AmpDot.
			if ((match = MatchNotExpression(head, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) match.getHead()));
				Kablok.Runtime.evaluator.streams.Flowable isLocalUserControl;
				// IsAUsercontrol is tested first. isLocalUserControl is FALSE when Item is not a
				// user control, and also when IsCompleteNameFromOtherProject holds for the
				// complete name of Item's type.
				if (((Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.IsAUsercontrol)).apply(((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.Item))).crossCons(((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead()) != Kablok.Runtime.evaluator.Globals.FALSE)
				{
					// Chain of calls: GetType of Item through the symbol table, then
					// GetCompleteNameSub of that type, then IsCompleteNameFromOtherProject on the
					// name.
					if (((Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.IsCompleteNameFromOtherProject)).apply(((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.matcher.MUtils.the_sexecuting(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.GetCompleteNameSub), ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.SymbolTableName)))).apply(((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.matcher.MUtils.the_sexecuting(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.GetType), ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.SymbolTableName)))).apply(((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.Item))).crossCons(((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable) null, globals)).crossCons(((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable) null, globals)).crossCons(((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead()) != Kablok.Runtime.evaluator.Globals.FALSE)
					{
						isLocalUserControl = ((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.evaluator.Globals.FALSE);
					}
					else
					{
						isLocalUserControl = ((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.evaluator.Globals.TRUE);
					}
				}
				else
				{
					isLocalUserControl = ((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.evaluator.Globals.FALSE);
				}
				// A FALSE flag keeps the original dotted expression.
				if (((Kablok.Runtime.parser.sexpressions.Sexp) isLocalUserControl.getHead()) == Kablok.Runtime.evaluator.Globals.FALSE)
				{
					return ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.Functor)));
				}
				else
				{
					// Only the left operand is replaced; IdSymbol is reused from the match frame,
					// so the member name stays the same.
					return ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.AmpDot))).apply(((Kablok.Runtime.evaluator.streams.Flowable) EvaluateSubgoal(env, globals)).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.IdSymbol))).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				}
			}
			else
			{
				// A Functor that is not a two-argument AmpDot passes through with only an empty
				// frame adjoined.
				match = Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) match.getHead()));
				return ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.Functor)));
			}
		}
		/// <summary>
		/// Replaces Item with an AmpId of its type name when the symbol table types Item as a
		/// one-argument AmpType. For example, a type (AmpType N) gives AmpId(N); any other type
		/// gives Item itself.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable EvaluateSubgoal(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.parser.sexpressions.Sexp head = ((Kablok.Runtime.parser.sexpressions.Sexp) Kablok.Runtime.matcher.MUtils.the_sexecuting(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.GetType), ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.SymbolTableName)))).apply(((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.Item))).crossCons(((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead());
			Kablok.Runtime.evaluator.streams.Flowable match = null;
			Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// MatchSubgoalExpression binds TypeName when the pattern fits.
			if ((match = MatchSubgoalExpression(head, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) match.getHead()));
				// TypeName comes from the match frame just adjoined.
				return ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.AmpId))).apply(((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.TypeName))).crossCons(((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
			{
				match = Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) match.getHead()));
				// Fallback returns Item unchanged.
				return ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.Item)));
			}
		}
		/// <summary>
		/// Accepts an AmpType expression and passes its argument list on; anything else yields the
		/// empty stream.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchSubgoalExpression(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Kablok.Runtime.parser.sexpressions.Sexp) exp), ((Kablok.Runtime.parser.sexpressions.Sexp) WellKnownSymbols.AmpType))) != null)
			{
				return BindSubgoalArgument(((Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr), cframe, env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs exactly one argument and binds it to TypeName; an empty list or a longer one
		/// yields the empty stream.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindSubgoalArgument(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp) == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  ||  (((Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr) != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
			}
			else
			{
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.TypeName), ((Kablok.Runtime.evaluator.streams.Flowable) ((Kablok.Runtime.parser.sexpressions.Sexp) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).car))));
				return cframe;
			}
			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Despite its name, matches an AmpDot expression; its arguments go to BindNotArguments.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchNotExpression(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Kablok.Runtime.parser.sexpressions.Sexp) exp), ((Kablok.Runtime.parser.sexpressions.Sexp) WellKnownSymbols.AmpDot))) != null)
			{
				return BindNotArguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr), cframe, env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly two arguments and binds the first to Item and the second to IdSymbol,
		/// the two names EvaluateBranch reads.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindNotArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).Length() == 2)
			{
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.Item), ((Kablok.Runtime.evaluator.streams.Flowable) ((Kablok.Runtime.parser.sexpressions.Sexp) exp.car))));
				exp = ((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.IdSymbol), ((Kablok.Runtime.evaluator.streams.Flowable) ((Kablok.Runtime.parser.sexpressions.Sexp) exp.car))));
				exp = ((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
				return cframe;
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Returns TRUE when the symbol table type of Functor has the shape (AmpType
		/// ControlArrayAtName (AmpType X)), where X is HScrollBarName or VScrollBarName. Any other
		/// type returns FALSE. The matched frame itself is not used.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable CheckGoalSucceeds(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.parser.sexpressions.Sexp head = ((Kablok.Runtime.parser.sexpressions.Sexp) Kablok.Runtime.matcher.MUtils.the_sexecuting(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.GetType), ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.SymbolTableName)))).apply(((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.Functor))).crossCons(((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead());
			Kablok.Runtime.evaluator.streams.Flowable match = null;
			Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only emptiness of the match matters; no bindings are adjoined on either path.
			if ((match = MatchPredicateExpression(head, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return ((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.evaluator.Globals.TRUE);
			}
			else
			{
				match = Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return ((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.evaluator.Globals.FALSE);
			}
		}
		/// <summary>
		/// First level of the control-array pattern: an AmpType expression whose argument list goes
		/// to BindPredicateTerm.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchPredicateExpression(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Kablok.Runtime.parser.sexpressions.Sexp) exp), ((Kablok.Runtime.parser.sexpressions.Sexp) WellKnownSymbols.AmpType))) != null)
			{
				return BindPredicateTerm(((Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr), cframe, env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks that the first argument equalp ControlArrayAtName, then requires exactly one more
		/// argument, the element type, which is matched against the two scrollbar forms.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindPredicateTerm(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty list, or a first element that is not ControlArrayAtName, fails at once.
			if ((((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp) == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  ||  !((Kablok.Runtime.parser.sexpressions.Sexp) exp.car).equalp(((Kablok.Runtime.parser.sexpressions.Sexp) VbNameTable.ControlArrayAtName)) )
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// Moves past ControlArrayAtName so the following test sees only the element type.
				exp = ((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
			}
			// Exactly one remaining element is required; zero or more than one element falls
			// through to the empty-stream return.
			if ((((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp) == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  ||  (((Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr) != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
			}
			else
			{
				return InterleaveWithClause(((Kablok.Runtime.parser.sexpressions.Sexp) exp.car), cframe, env, globals);
			}
			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Combines the HScrollBarName test, run at once, with the VScrollBarName test, deferred in
		/// a GenericPromise. The result is empty only if both fail.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable InterleaveWithClause(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame _cframe = cframe;
			Kablok.Runtime.evaluator.streams.Flowable _promiseOrNARes = null;
			_promiseOrNARes = MatchFrameExpression(exp, cframe, env, globals);
			// Label 3 routes through call to MatchClauseExpression with this same saved state.
			return _promiseOrNARes.interleave(new Kablok.Runtime.utils.GenericPromise(this, 3, new Object[] { exp, _cframe, env, globals }));
		}
		/// <summary>
		/// Entry point for call label 3; forwards to the VScrollBarName test.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchClauseExpression(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchTestExpression(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts an AmpType expression whose argument list goes to ReturnFrameIfNil.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchTestExpression(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Kablok.Runtime.parser.sexpressions.Sexp) exp), ((Kablok.Runtime.parser.sexpressions.Sexp) WellKnownSymbols.AmpType))) != null)
			{
				return ReturnFrameIfNil(((Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr), cframe, env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only for a single argument that equalp VScrollBarName. It returns the frame
		/// unchanged, since this pattern binds nothing.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNil(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp) == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  ||  ((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  ||  !((Kablok.Runtime.parser.sexpressions.Sexp) exp.car).equalp(((Kablok.Runtime.parser.sexpressions.Sexp) VbNameTable.VScrollBarName)) )
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Accepts an AmpType expression whose argument list goes to ReturnFrameIfAtom.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchFrameExpression(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Kablok.Runtime.parser.sexpressions.Sexp) exp), ((Kablok.Runtime.parser.sexpressions.Sexp) WellKnownSymbols.AmpType))) != null)
			{
				return ReturnFrameIfAtom(((Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr), cframe, env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same test as ReturnFrameIfNil, but for HScrollBarName; it returns the frame without
		/// adding bindings.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfAtom(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp) == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  ||  ((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  ||  !((Kablok.Runtime.parser.sexpressions.Sexp) exp.car).equalp(((Kablok.Runtime.parser.sexpressions.Sexp) VbNameTable.HScrollBarName)) )
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Body 2: while IsNull reports ExpandedFunctionRef as empty, it computes the value with
		/// ResolveFlagValue and stores it with setVariable. Otherwise it returns the stored value
		/// without calling ResolveFlagValue again.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable ProcessFlagGoal(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (((Kablok.Runtime.parser.sexpressions.Sexp) ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.IsNull))).apply(((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.ExpandedFunctionRef))).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead()) != Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// setVariable changes the existing variable instead of defining a new one, so the
				// stored value persists in that environment for later calls. It is forced before
				// the lookup below.
				env.setVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.ExpandedFunctionRef), ((Kablok.Runtime.evaluator.streams.Flowable) ResolveFlagValue(env, globals))).forceAllSolutions();
			}
			return ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.ExpandedFunctionRef)));
		}
		/// <summary>
		/// Chooses the reference to store for GetFunctorType's result. A callable type that does
		/// not need expanding keeps FunctionRef. Otherwise, when GetDefaultPropForCall returns a
		/// default property call, that call replaces it.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable ResolveFlagValue(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// GetFunctorType is applied to no arguments; only the head of its result is matched.
			Kablok.Runtime.parser.sexpressions.Sexp functorType = ((Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.GetFunctorType)).apply(((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead());
			Kablok.Runtime.evaluator.streams.Flowable match = null;
			Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// MatchTypeExpression succeeds, with an empty frame, when the type is a VbCallableType
			// and is not a two-argument AmpFunType whose parameter segment is empty while
			// HasParams is not FALSE.
			if ((match = MatchTypeExpression(functorType, Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) match.getHead()));
				return ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.FunctionRef)));
			}
			else
			{
				// Fallback: InterleaveWithMatch always produces at least the frame from
				// BindSegmentArgument, which binds TypeSymbol. The first frame of the combined
				// stream is adjoined.
				if ((match = InterleaveWithMatch(functorType, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) match.getHead()));
					return EvaluateSecondGoal(env, globals);
				}
				else
				{
					throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(((Kablok.Runtime.evaluator.streams.Flowable) VbNameTable.MatchCaseName));
				}
			}
		}
		/// <summary>
		/// Asks GetDefaultPropForCall about (TypeSymbol, FunctionRef, HasParams). A nil answer
		/// keeps FunctionRef. Any other answer is bound to NewFunctor and returned as the new
		/// reference.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondGoal(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// TypeSymbol comes from the frame adjoined in ResolveFlagValue; FunctionRef and
			// HasParams come from the enclosing environment.
			Kablok.Runtime.parser.sexpressions.Sexp defaultProp = ((Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.GetDefaultPropForCall)).apply(((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.TypeSymbol))).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.FunctionRef))).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.HasParams))).crossCons(((Kablok.Runtime.evaluator.streams.Flowable) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead());
			Kablok.Runtime.evaluator.streams.Flowable match = null;
			Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// CheckEmptyExpression succeeds only when the answer is exactly Compound.nil.
			if ((match = CheckEmptyExpression(defaultProp, Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) match.getHead()));
				return ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.FunctionRef)));
			}
			else
			{
				// BindExpressionToken binds NewFunctor to the answer, which is any value other
				// than nil at this point.
				if ((match = BindExpressionToken(defaultProp, Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) match.getHead()));
					return ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.NewFunctor)));
				}
				else
				{
					throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(((Kablok.Runtime.evaluator.streams.Flowable) VbNameTable.MatchCaseName));
				}
			}
		}
		/// <summary>
		/// Catch-all binder: puts the expression under NewFunctor and always returns the frame.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindExpressionToken(Kablok.Runtime.parser.sexpressions.Sexp expr, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.NewFunctor, ((Kablok.Runtime.evaluator.streams.Flowable) expr)));
			return cframe;
		}
		/// <summary>
		/// Matches only the Compound.nil object itself, compared by reference, and adds no
		/// bindings.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable CheckEmptyExpression(Kablok.Runtime.parser.sexpressions.Sexp expr, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (((Kablok.Runtime.parser.sexpressions.Sexp) expr) != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Runs MatchSegmentExpression at once and defers BindSegmentArgument through a
		/// GenericPromise with label 2. Because the deferred branch accepts anything, the combined
		/// stream is never empty.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable InterleaveWithMatch(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame _cframe = cframe;
			Kablok.Runtime.evaluator.streams.Flowable _promiseOrNARes = null;
			_promiseOrNARes = MatchSegmentExpression(exp, cframe, env, globals);
			return _promiseOrNARes.interleave(new Kablok.Runtime.utils.GenericPromise(this, 2, new Object[] { exp, _cframe, env, globals }));
		}
		/// <summary>
		/// Reached through call label 2: binds TypeSymbol to the whole expression and always
		/// succeeds.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindSegmentArgument(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.TypeSymbol, ((Kablok.Runtime.evaluator.streams.Flowable) exp)));
			return cframe;
		}
		/// <summary>
		/// Accepts an AmpFunType expression and passes its argument list to BindSegmentOperands.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchSegmentExpression(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Kablok.Runtime.parser.sexpressions.Sexp) exp), ((Kablok.Runtime.parser.sexpressions.Sexp) WellKnownSymbols.AmpFunType))) != null)
			{
				return BindSegmentOperands(((Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr), cframe, env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly two arguments, a type and a parameter part. It binds TypeSymbol to the
		/// first and succeeds only if the second is an empty SegmentAtom. For example, (R &lt;empty
		/// segment&gt;) yields {TypeSymbol = R}.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindSegmentOperands(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).Length() == 2)
			{
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.TypeSymbol), ((Kablok.Runtime.evaluator.streams.Flowable) ((Kablok.Runtime.parser.sexpressions.Sexp) exp.car))));
				exp = ((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
				// The second argument must be a SegmentAtom and isEmpty must be true; a non-empty
				// segment or any other kind of value fails the match.
				if (((((Kablok.Runtime.parser.sexpressions.Sexp) exp.car))) is Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom  &&  (((Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp.car)).isEmpty() )
				{
					exp = ((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
					return cframe;
				}
				else
				{
					return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Negated match. It fails when the expression is not a VbCallableType. It also fails when
		/// some AmpFunType reading of it survives the label 1 filter. Otherwise it returns the
		/// frame unchanged.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchTypeExpression(Kablok.Runtime.parser.sexpressions.Sexp expr, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// AMHelper.isType checks the expression against VbCallableType in the given
			// environment; a non-callable type never reaches the sub-pattern.
			if (!Kablok.Runtime.matcher.AMHelper.isType(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.VbCallableType), ((Kablok.Runtime.parser.sexpressions.Sexp) expr), env, globals))
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				Kablok.Runtime.evaluator.streams.Flowable matches = MatchTypeSubexpression(expr, cframe, env, globals);
				// flatmap applies call label 1 to each matched frame. For example, (AmpFunType R
				// <empty segment>) with HasParams TRUE keeps its frame, so the stream is non-empty
				// and the match fails. With a non-empty segment the frame is dropped, so the match
				// succeeds.
				if (matches.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 1, new Object[] { env, globals })) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					return cframe;
				}
			}
		}
		/// <summary>
		/// Filter used by call label 1. It returns FALSE when Params is not an empty segment.
		/// Otherwise it returns the HasParams value, which can itself be FALSE, TRUE or a stream of
		/// values.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable SelectTypeResult(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (((Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.IsEmptySegment)).apply(((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.Params))).crossCons(((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead()) == Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return ((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.evaluator.Globals.FALSE);
			}
			else
			{
				return ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.HasParams)));
			}
		}
		/// <summary>
		/// Forwards to the AmpFunType matcher.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchTypeSubexpression(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchCompoundExpression(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts an AmpFunType expression whose argument list goes to BindTypeOperands.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchCompoundExpression(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Kablok.Runtime.parser.sexpressions.Sexp) exp), ((Kablok.Runtime.parser.sexpressions.Sexp) WellKnownSymbols.AmpFunType))) != null)
			{
				return BindTypeOperands(((Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr), cframe, env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly two arguments and binds the first to TypeSymbol and the second to
		/// Params, the name SelectTypeResult tests with IsEmptySegment.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindTypeOperands(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).Length() == 2)
			{
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.TypeSymbol), ((Kablok.Runtime.evaluator.streams.Flowable) ((Kablok.Runtime.parser.sexpressions.Sexp) exp.car))));
				exp = ((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.Params), ((Kablok.Runtime.evaluator.streams.Flowable) ((Kablok.Runtime.parser.sexpressions.Sexp) exp.car))));
				exp = ((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
				return cframe;
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Argument matcher for body 1: one argument exactly, bound to Value; anything else yields
		/// the empty stream.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindFirstAtomArgument(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp) == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  ||  (((Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr) != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
			}
			else
			{
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.Value), ((Kablok.Runtime.evaluator.streams.Flowable) ((Kablok.Runtime.parser.sexpressions.Sexp) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).car))));
				return cframe;
			}
			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Copies Value into the existing InhibitDefaultPropertyExpansion variable and returns the
		/// result of setVariable as the closure's result.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable SetLastResult(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return ((Kablok.Runtime.evaluator.streams.Flowable) env.setVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.InhibitDefaultPropertyExpansion), ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.Value)))));
		}
		/// <summary>
		/// Argument matcher for body 0: one argument exactly, bound to NewType.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp) == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  ||  (((Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr) != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
			}
			else
			{
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.NewType), ((Kablok.Runtime.evaluator.streams.Flowable) ((Kablok.Runtime.parser.sexpressions.Sexp) ((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).car))));
				return cframe;
			}
			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Copies NewType into the existing TypeSymbol variable and returns the result of
		/// setVariable.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable SetFirstResult(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return ((Kablok.Runtime.evaluator.streams.Flowable) env.setVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.TypeSymbol), ((Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(((Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.NewType)))));
		}
		/// <summary>
		/// Resumes a deferred step by label. The labels and state layouts must match those given to
		/// GenericPromise and GenericInternalFunction above: 4, 3 and 2 for the promises, 1 and 0
		/// for the flatmap filters.
		/// </summary>
		public override Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label) {
				// Promise from InterleaveWithPromise: state is (expression, frame, environment,
				// globals).
				case 4:
					result = 
						MatchFunctorAtom((Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Kablok.Runtime.evaluator.environments.Frame) state[1], (Kablok.Runtime.evaluator.environments.Environment) state[2], (Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				// Promise from InterleaveWithClause, with the same state layout.
				case 3:
					result = 
						MatchClauseExpression((Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Kablok.Runtime.evaluator.environments.Frame) state[1], (Kablok.Runtime.evaluator.environments.Environment) state[2], (Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				// Promise from InterleaveWithMatch; this branch always yields a frame.
				case 2:
					result = 
						BindSegmentArgument((Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Kablok.Runtime.evaluator.environments.Frame) state[1], (Kablok.Runtime.evaluator.environments.Environment) state[2], (Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				// Filter from MatchTypeExpression: state is (environment, globals) and arg is one
				// matched frame, adjoined so that SelectTypeResult can read Params.
				case 1:
					Kablok.Runtime.evaluator.streams.Flowable typeResult = null;
					typeResult = 
						SelectTypeResult(((Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin(((Kablok.Runtime.evaluator.environments.Frame) arg)), (Kablok.Runtime.evaluator.Globals) state[1]);
					// An empty result drops the frame.
					if (typeResult == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = 
							Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else if (typeResult.isSingletonStream()) 
					{
						// A single FALSE value drops the frame; any other single value keeps it,
						// and arg is returned as a stream of that frame.
						if (typeResult == Kablok.Runtime.evaluator.Globals.FALSE)
						{
							result = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else
						{
							return
								((Kablok.Runtime.evaluator.streams.Flowable) arg);
						}
					}
					else
					{
						// When the result holds several values, each is checked by label 0 with
						// the frame saved in state.
						return typeResult.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 0, new Object[] { arg }));
					}
					break;
				// Per-value check: a value other than FALSE yields the saved frame, while FALSE
				// yields the empty stream.
				case 0:
					if (arg != Kablok.Runtime.evaluator.Globals.FALSE)
					{
						result = 
							(Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else 
					{
						return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			return result;
		}
		/// <summary>
		/// Selects which of the bodies in apply runs: 3, 2, 1 or 0. getcopy carries it into copies.
		/// </summary>
		public int closureid;
		/// <summary>
		/// The globals parameter is not stored; only the environment is passed to the base
		/// ClosureAtom.
		/// </summary>
		public QueryClosure(int cid, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// First matches args with the chosen body's argument matcher. On success it runs the body
		/// in this.env extended by the match frame. On a failed match the outcome depends on exp.
		/// </summary>
		public override Kablok.Runtime.evaluator.streams.Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Kablok.Runtime.evaluator.streams.Flowable exp, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.streams.Flowable result = null;
			Kablok.Runtime.evaluator.streams.Flowable r = null;
			switch(closureid) 
			{
				// Body 3 needs exactly one argument.
				case 3:
					r = 
						BindSingleArgument(args, this.env, globals);
					if(r != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result =
							EvaluateGoal(this.env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) r.getHead())), globals);
					break;
				// Body 2 accepts only an empty argument list, which is matched inline; a non-empty
				// list is treated as a failed match.
				case 2:
					if(args == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						r = Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = 
							ProcessFlagGoal(this.env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) r.getHead())), globals);
					}
					else 
					{
						r = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Body 1 needs exactly one argument.
				case 1:
					r = 
						BindFirstAtomArgument(args, this.env, globals);
					if(r != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result =
							SetLastResult(this.env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) r.getHead())), globals);
					break;
				// Body 0 needs exactly one argument.
				case 0:
					r = 
						BindFirstArgument(args, this.env, globals);
					if(r != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result =
							SetFirstResult(this.env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) r.getHead())), globals);
					break;
			}
			// Failure path, taken only when the argument matcher returned the empty stream.
			if(r == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// When exp is CallXOperator, the failure is reported as an empty stream.
				if(exp == WellKnownSymbols.CallXOperator)
				{
					result = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else 
				{
					// When exp is a symbol, that symbol is returned in place of a result.
					if(exp as Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom != null)
					{
						result =
							exp;
					}
					else 
					{
						// Any other exp is rejected with OutOfTheLanguageException carrying it.
						throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Rebinds the same body to another environment. Passing null for globals is harmless
		/// because the constructor ignores that argument.
		/// </summary>
		public override Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new QueryClosure(closureid,env,null);
		}
	}
}
