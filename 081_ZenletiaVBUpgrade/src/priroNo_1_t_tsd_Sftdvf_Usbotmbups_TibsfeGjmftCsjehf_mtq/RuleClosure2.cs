using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftCsjehf_mtq
{		
	/// <summary>
	/// Serializable closure whose apply runs one of four rules chosen by closureid and whose call
	/// resumes the deferred matching steps those rules schedule; env comes from the base
	/// ClosureAtom and is the environment every rule body extends with its match frame.
	/// </summary>
	[Serializable()]
	public class RuleClosure2 : ClosureAtom
	{

		#region Fields

		/// <summary>
		/// Rule selector read by apply: 0 renames an argument pair, 1 converts a bridge element, 2
		/// maps a parameter to its type and 3 merges declarations. An id outside 0 to 3 matches no
		/// case, so matchResult stays null, the empty-match fallback is skipped and apply returns
		/// null. DeclareMethod creates id 2 instances itself, and getcopy keeps the id.
		/// </summary>
		public int closureid = 0;

		#endregion


		#region Constructors

		/// <summary>
		/// globals is accepted but not stored; only env, held by the base class, and the rule id
		/// survive construction, which is why getcopy can pass null for it.
		/// </summary>
		public RuleClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{ closureid = cid; }

		#endregion


		#region Infrastructure

		/* Called by matcher to get a new closure object */
		public override ClosureAtom getcopy( Zenletia.Kablok.Runtime.evaluator.environments.Environment env )
		{ return new RuleClosure2( closureid, env , null ); }

		/* Called by trampolining evaluator */
		public override Flowable call( int label , object[] state , Sexp arg )
		{
			// Resumption point for the trampoline: each label names a step that a method here
			// deferred with GenericPromise or GenericInternalFunction, and state is the array that
			// method packed, unpacked by these casts in the same order. For promise labels arg is
			// not read; for function labels (1, 3, 4, 5, 9) arg is the element being flatmapped,
			// mostly a frame from the earlier match.
			Flowable __s__ = null;
			switch (label)
			{
				// Label 14 is the second alternative of MatchArrayPattern: with the same exp and
				// starting frame it tries the inconsistent-dimensions array form after the plain
				// array form.
				case 14:
					__s__ = MatchInconsistentArrayDelayed((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;

				// Labels 13 and 12 continue the or-chain of MatchCallOrArrayKind: ArrayName is
				// tried next and SetArrayName is deferred behind it, so the three kind names are
				// alternatives taken in the order CallName, ArrayName, SetArrayName.
				case 13:
					Flowable __emp12__ = MatchArrayName((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					__s__ = __emp12__.interleave(new GenericPromise(this, 12, new object[]{(Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
					break;
				case 12:
					__s__ = MatchSetArrayName((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;

				// Label 11 is the second alternative of MatchStructArrayKind:
				// SetInternalStructuresMethod after SetStructArrayFieldMethod.
				case 11:
					__s__ = MatchSetInternalStructures((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;

				// Label 10 is the second alternative of MatchPropertyKind: a SetPrefix kind after
				// a GetPrefix kind.
				case 10:
					__s__ = MatchSetPrefix((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;

				// Label 9 filters the multi-solution test of CheckConstantReference: arg is one
				// solution of IsConstantReference, and any value that is not the FALSE object
				// yields the stored match frame while FALSE yields no solution. The comparison is
				// by reference, so only that FALSE instance rejects.
				case 9:
					if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						__s__ = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;

				// Labels 8, 7 and 6 continue MatchSetterKind after SetPrefix: SetArrayName, then
				// SetStructArrayFieldMethod, then SetInternalStructuresMethod, each deferred
				// behind the previous one by a new promise carrying the same four state items.
				case 8:
					Flowable __emp8__ = MatchSetterArrayName((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					__s__ = __emp8__.interleave(new GenericPromise(this, 7, new object[]{(Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
					break;
				case 7:
					Flowable __emp7__ = MatchSetterStructArrayField((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					__s__ = __emp7__.interleave(new GenericPromise(this, 6, new object[]{(Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
					break;
				case 6:
					__s__ = MatchSetterInternalStructures((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;

				// Label 5 is the per-solution body of rule 0 when apply got CallXOperator as exp:
				// arg is one match result whose head is the frame. The extended environment is
				// stored in the static InternalFunction.addjoinresult before RenameArgsBody runs
				// in it, so that field holds the environment of the latest solution processed;
				// state[0] is the globals packed by apply.
				case 5:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					__s__ = RenameArgsBody(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;

				// Label 4 follows the first argument of MatchRenameArgs: state[0] is the argument
				// list after that first argument, and arg is a frame that already holds
				// NewArgInfo, NewArgName, NewArgRest and RestNewArgs. The original-argument
				// bindings are added on top of that same frame.
				case 4:
					__s__ = MatchOrigArgumentsParam((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Label 3 binds the original arguments after the first matched one as
				// RestOrigArgs, building on the frame arg produced for that first argument; label
				// 1 below does the same for the new arguments.
				case 3:
					__s__ = MatchRestOrigArgs((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;

				// Labels 2 and 0 resume a name scan one element later. state[0] is the position
				// where the last name matched, so taking its cdr makes the next string in the
				// operands another solution. state[1] keeps the scan start, and state[2] is the
				// frame from before the scan, so earlier info and name bindings are not carried
				// over.
				case 2:
					__s__ = ScanOrigArgInfo(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				case 1:
					__s__ = MatchRestNewArgs((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 0:
					__s__ = ScanNewArgInfo(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;

			}
			// A label outside 0 to 14 leaves __s__ null, and null is returned.
			return __s__;
		}
		#endregion

		#region Meta-Level Applications
		/* Meta apply is used by Meta Functions */
		public override Flowable apply( Compound args , Flowable exp , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// Each rule first matches args into a frame, and its body runs only when that
			// succeeds, in env.adjoin of the first solution's frame, so the body sees its pattern
			// variables plus the closure's environment. A match with several solutions still uses
			// only its head frame, except rule 0 under CallXOperator.
			Flowable retval = null;
			Flowable matchResult = null;

			switch (closureid)
			{

				// Rule 2 takes exactly one argument and returns its type name, or the integer
				// marker for an enum-typed inconsistent expression; DeclareMethod hands instances
				// of this rule to MapSegment for the reference parameters.
				case 2: 
					matchResult = MatchParamArg(args, env , globals); 
					if (matchResult != KStream.theEmptyStream) 
					{ 
						retval = GetParamType(env.adjoin((Frame)matchResult.getHead()), globals); 
					}
					break;

				// Rule 3 takes exactly two arguments and returns SegmentUnion applied to them.
				case 3: 
					matchResult = MatchMergeArgs(args, env , globals); 
					if (matchResult != KStream.theEmptyStream) 
					{ 
						retval = MergeDeclarations(env.adjoin((Frame)matchResult.getHead()), globals); 
					}
					break;

				// Rule 1 takes exactly four arguments, converts one bridge element and returns its
				// new name.
				case 1: 
					matchResult = MatchConvertArgs(args, env , globals); 
					if (matchResult != KStream.theEmptyStream) 
					{ 
						retval = ConvertBridgeElement(env.adjoin((Frame)matchResult.getHead()), globals); 
					}
					break;

				// Rule 0 takes two segment arguments and gives the first new argument the name of
				// the first original argument.
				case 0: 
					matchResult = MatchRenameArgs(args, env , globals); 
					if (matchResult != KStream.theEmptyStream) 
					{ 
						// With CallXOperator as exp every match frame goes through label 5, giving
						// one result per solution; with any other exp only the first frame is
						// used.
						if ((object)exp != (object)SymbolCatalog.CallXOperator)
						{ 
							retval = RenameArgsBody(env.adjoin((Frame)matchResult.getHead()), globals); 
						} 
						else
						{ 
							retval = matchResult.flatmap(new GenericInternalFunction(this, 5 , new object[]{ globals })); 
						} 
					}
					break;

			}

			// Fallback when the rule's pattern failed. With CallXOperator the caller gets an empty
			// stream, meaning no solutions; a symbol exp is returned unchanged; any other exp,
			// including null, raises OutOfTheLanguageException carrying it. The test is by
			// reference to KStream.theEmptyStream, which every matcher here returns on failure.
			if ( matchResult == KStream.theEmptyStream)
			{
				if ((object)exp == (object)SymbolCatalog.CallXOperator)
				{
					retval = KStream.theEmptyStream;
				}
				else
				{
					if ( exp is SymbolAtom)
					{
						retval = exp;
					}
					else
					{
						throw new OutOfTheLanguageException( exp );
					}
				}
			}

			return retval;
		}

		#endregion

		#region Top-level Forms

		public Flowable MatchMergeArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Rule 3 pattern: a list of exactly two elements binds SharedFilesBridgeInfo to the
			// first and NewDeclaration to the second, and any other length, empty included, yields
			// the empty stream. The frame itself is returned as the single solution, and apply
			// takes its getHead as the frame.
			Frame __cframe__ = PairFrame.nil;
			if (exp.Length() == 2)
			{
				__cframe__ = __cframe__.addBinding(new Binding(SymbolCatalog.SharedFilesBridgeInfo, (Flowable)exp.car));
				exp = exp.cdr;
				__cframe__ = __cframe__.addBinding(new Binding(SymbolCatalog.NewDeclaration, (Flowable)exp.car));
				exp = exp.cdr;
				return __cframe__;
			}
			return KStream.theEmptyStream; // Couldn't match empty list and pattern
		}

		public Flowable MergeDeclarations(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Builds the two-element list (SharedFilesBridgeInfo NewDeclaration) by consing onto
			// nil and applies whatever SegmentUnion is bound to, returning its result directly.
			return env.lookupVariable(SymbolCatalog.SegmentUnion).apply(env.lookupVariable(SymbolCatalog.SharedFilesBridgeInfo).crossCons(env.lookupVariable(SymbolCatalog.NewDeclaration).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}

		public Flowable MatchConvertArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Rule 1 pattern: exactly four arguments, bound in order to Reference, MemberKind,
			// ReferenceParams and Value, which every later conversion step reads from the
			// environment. For example, a call with three arguments matches nothing, and apply
			// falls back on exp.
			Frame __cframe__ = PairFrame.nil;
			if (exp.Length() == 4)
			{
				__cframe__ = __cframe__.addBinding(new Binding(SymbolCatalog.Reference, (Flowable)exp.car));
				exp = exp.cdr;
				__cframe__ = __cframe__.addBinding(new Binding(SymbolCatalog.MemberKind, (Flowable)exp.car));
				exp = exp.cdr;
				__cframe__ = __cframe__.addBinding(new Binding(SymbolCatalog.ReferenceParams, (Flowable)exp.car));
				exp = exp.cdr;
				__cframe__ = __cframe__.addBinding(new Binding(SymbolCatalog.Value, (Flowable)exp.car));
				exp = exp.cdr;
				return __cframe__;
			}
			return KStream.theEmptyStream; // Couldn't match empty list and pattern
		}

		public Flowable ConvertBridgeElement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.OldAvoidCutNamespaces, env.lookupVariable(SymbolCatalog.AvoidCutNamespaces))).forceAllSolutions();
			// The line above saved the current AvoidCutNamespaces value in OldAvoidCutNamespaces;
			// here the flag is forced to TRUE for the whole conversion, and it is restored from
			// that copy near the end.
			env.setVariable(SymbolCatalog.AvoidCutNamespaces, (Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TempIsConvertingBridgeElement, env.lookupVariable(SymbolCatalog.IsConvertingSharedFilesBridgeElement))).forceAllSolutions();
			// Same save-and-set for IsConvertingSharedFilesBridgeElement, saved under
			// TempIsConvertingBridgeElement; DeclareMethod saves the same flag under
			// TempIsConvertingSharedFilesBridgeElement, so the two saves do not overwrite each
			// other. The following lines define NewName from Reference and MemberKind,
			// OriginalType from the symbol-table entry of Reference, DotnetType from OriginalType,
			// and ReturnType, which is the void marker only for setter kinds.
			env.setVariable(SymbolCatalog.IsConvertingSharedFilesBridgeElement, (Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.NewName, env.lookupVariable(SymbolCatalog.GetSharedFilesBridgeMemberName).apply(env.lookupVariable(SymbolCatalog.Reference).crossCons(env.lookupVariable(SymbolCatalog.MemberKind).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.OriginalType, MUtils.the_sexecuting(SymbolCatalog.GetTypeName, env.lookupVariable(SymbolCatalog.SymbolTableRef)).apply(env.lookupVariable(SymbolCatalog.Reference).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.DotnetType, env.lookupVariable(SymbolCatalog.PerformToResAndResToOperation).apply(env.lookupVariable(SymbolCatalog.OriginalType).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ReturnType, (object)IsSetterKind(env, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.DotnetType) : env.lookupVariable(SymbolCatalog.VoidMarker).apply((Compound)Compound.nil, (Flowable)null, globals))).forceAllSolutions();
			// Dynamic typing is considered only when GenerateCsharp is not FALSE, and only then
			// does IsObjectType check whether DotnetType is the bare object form; with
			// GenerateCsharp FALSE, IsObjectType is not evaluated.
			Flowable __needsDynamic__ = (object)env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : IsObjectType(env, globals);
			// When __needsDynamic__ holds, DotnetType is replaced by the result of
			// AddDynamicReference, which also adds a project reference; otherwise it is set to its
			// own current value. This must come before DeclareByMemberKind, because the variable,
			// property and struct-array declarations read DotnetType.
			env.setVariable(SymbolCatalog.DotnetType, (object)__needsDynamic__.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.DotnetType) : AddDynamicReference(env, globals)).forceAllSolutions();
			// Chooses and builds the declaration for MemberKind, and its result is discarded; what
			// counts is the entry it records, and it throws for a kind no pattern accepts.
			DeclareByMemberKind(env, globals).forceAllSolutions();
			// Restores both flags from their saved copies, in the reverse order of setting. These
			// lines run only if DeclareByMemberKind returned normally; if it throws, both flags
			// keep the TRUE set above.
			env.setVariable(SymbolCatalog.IsConvertingSharedFilesBridgeElement, env.lookupVariable(SymbolCatalog.TempIsConvertingBridgeElement)).forceAllSolutions();
			env.setVariable(SymbolCatalog.AvoidCutNamespaces, env.lookupVariable(SymbolCatalog.OldAvoidCutNamespaces)).forceAllSolutions();
			// The value of rule 1 is the generated member name, not the declaration.
			return env.lookupVariable(SymbolCatalog.NewName);
		}

		public Flowable DeclareByMemberKind(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Tries the member-kind patterns in a fixed order on the head of MemberKind and builds
			// the first that matches: variable, property, struct-array field, then call-or-array.
			// A GetPrefix kind matches both the variable and the property pattern, so
			// CheckConstantReference decides between them: a constant reference becomes a
			// variable, and any other falls through to a property. A SetPrefix kind always becomes
			// a property.
			Sexp __exp__ = env.lookupVariable(SymbolCatalog.MemberKind).getHead();
			Frame __cframe__ = PairFrame.nil;
			Flowable __cframe2__;
			// The variable alternative needs both the kind match and a non-FALSE
			// IsConstantReference result for Reference; an empty kind match goes straight through
			// CheckConstantReference as empty.
			if ((__cframe2__ = CheckConstantReference(MatchVariableKind(__exp__, __cframe__, env, globals), env, globals)) != KStream.theEmptyStream)
			{
				return DeclareVariable(env.adjoin((Frame)__cframe2__.getHead()), globals);
			}
			else if ((__cframe2__ = MatchPropertyKind(__exp__, __cframe__, env, globals)) != KStream.theEmptyStream)
			{
				return DeclareProperty(env.adjoin((Frame)__cframe2__.getHead()), globals);
			}
			else if ((__cframe2__ = MatchStructArrayKind(__exp__, __cframe__, env, globals)) != KStream.theEmptyStream)
			{
				return DeclareStructArrayField(env.adjoin((Frame)__cframe2__.getHead()), globals);
			}
			else if ((__cframe2__ = MatchCallOrArrayKind(__exp__, __cframe__, env, globals)) != KStream.theEmptyStream)
			{
				return DeclareMethod(env.adjoin((Frame)__cframe2__.getHead()), globals);
			}
			else
			{
				// No pattern matched; the exception carries
				// SharedFilesBridgeStrings.MatchCaseName, not the kind itself.
				throw new OutOfTheLanguageException((Flowable)SharedFilesBridgeStrings.MatchCaseName);
			}
		}

		public Flowable DeclareMethod(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.OriginalReturnType, env.lookupVariable(SymbolCatalog.VariantMarker).apply((Compound)Compound.nil, (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.OriginalArgumentList, env.lookupVariable(SymbolCatalog.Segment).apply((Compound)Compound.nil, (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TempIsConvertingSharedFilesBridgeElement, env.lookupVariable(SymbolCatalog.IsConvertingSharedFilesBridgeElement))).forceAllSolutions();
			// The lines above set defaults: OriginalReturnType is the variant marker and
			// OriginalArgumentList an empty segment, and both stay if ResolveReturnTypeAndArgs
			// finds neither a function nor an array type. IsConvertingSharedFilesBridgeElement is
			// cleared here around the next step, which hands a new rule-2 closure on this env,
			// with ReferenceParams, to whatever MapSegment is bound to.
			env.setVariable(SymbolCatalog.IsConvertingSharedFilesBridgeElement, (Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.OriginalReferenceParamTypeList, env.lookupVariable(SymbolCatalog.MapSegment).apply(new RuleClosure2(2, env, globals).crossCons(env.lookupVariable(SymbolCatalog.ReferenceParams).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			// Restores the flag right after the mapping step, so ResolveReturnTypeAndArgs and
			// every later step see the value it had on entry.
			env.setVariable(SymbolCatalog.IsConvertingSharedFilesBridgeElement, env.lookupVariable(SymbolCatalog.TempIsConvertingSharedFilesBridgeElement)).forceAllSolutions();
			// Overwrites OriginalReturnType and OriginalArgumentList from OriginalType when it is
			// a function or an array type; it must run before the argument lists below are built
			// from them.
			ResolveReturnTypeAndArgs(env, globals).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.NewReferenceArgumentListForDeclaration, env.lookupVariable(SymbolCatalog.CreateNewReferenceArgumentListForDeclaration).apply(env.lookupVariable(SymbolCatalog.OriginalReferenceParamTypeList).crossCons(env.lookupVariable(SymbolCatalog.GetMaxArgumentsSharedFileCall).apply(env.lookupVariable(SymbolCatalog.Reference).crossCons(env.lookupVariable(SymbolCatalog.ReferenceParams).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			// The line above built the declaration's argument list from the parameter types and
			// the maximum argument count of the call; it is replaced here by
			// RenameArgumentsForDeclaration applied to that list and OriginalArgumentList, the
			// same function RenameArgsBody uses for the remaining argument pairs.
			env.setVariable(SymbolCatalog.NewReferenceArgumentListForDeclaration, env.lookupVariable(SymbolCatalog.RenameArgumentsForDeclaration).apply(env.lookupVariable(SymbolCatalog.NewReferenceArgumentListForDeclaration).crossCons(env.lookupVariable(SymbolCatalog.OriginalArgumentList).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.InvokeParamList, env.lookupVariable(SymbolCatalog.CreateInvokeParamList).apply(MUtils.the_sexecuting(SymbolCatalog.GetCompleteNameSafe, env.lookupVariable(SymbolCatalog.SymbolTableRef)).apply(env.lookupVariable(SymbolCatalog.Reference).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ReferenceParams).crossCons(env.lookupVariable(SymbolCatalog.OriginalArgumentList).crossCons((Flowable)Compound.nil))), (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TheCall, env.lookupVariable(SymbolCatalog.GetShareFilesBridgeCall).apply(env.lookupVariable(SymbolCatalog.MemberKind).crossCons(env.lookupVariable(SymbolCatalog.Reference).crossCons(env.lookupVariable(SymbolCatalog.InvokeParamList).crossCons((Flowable)Compound.nil))), (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.Body, env.lookupVariable(SymbolCatalog.GetCallOrArrayBody).apply(env.lookupVariable(SymbolCatalog.MemberKind).crossCons(env.lookupVariable(SymbolCatalog.NewName).crossCons(env.lookupVariable(SymbolCatalog.OriginalReturnType).crossCons(env.lookupVariable(SymbolCatalog.TheCall).crossCons((Flowable)Compound.nil)))), (Flowable)null, globals))).forceAllSolutions();
			((object)env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.MemberKind).crossCons(((Sexp)SharedFilesBridgeStrings.SetArrayName).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(SymbolCatalog.NewReferenceArgumentListForDeclaration, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.NewReferenceArgumentListForDeclaration).crossAppend(env.lookupVariable(SymbolCatalog.ArgAmpMarker).apply(env.lookupVariable(SymbolCatalog.ByvalAmpMarker).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(MUtils.the_sexecuting(SymbolCatalog.GetTypeName, env.lookupVariable(SymbolCatalog.SymbolTableRef)).apply(env.lookupVariable(SymbolCatalog.Value).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(((Sexp)SharedFilesBridgeStrings.ValueKey).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.NewDeclaration, env.lookupVariable(SymbolCatalog.SubDeclMarker).apply(env.lookupVariable(SymbolCatalog.PublicMarker).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.StaticMarker).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.OriginalReturnType).crossCons(env.lookupVariable(SymbolCatalog.NewName).crossCons(env.lookupVariable(SymbolCatalog.ArgListMarker).apply(env.lookupVariable(SymbolCatalog.NewReferenceArgumentListForDeclaration).crossAppend((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.SeqMarker).apply(env.lookupVariable(SymbolCatalog.Body).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)))))), (Flowable)null, globals))).forceAllSolutions();
			// The lines above build InvokeParamList, TheCall and Body from OriginalArgumentList,
			// and only afterwards, for a SetArrayName kind, append a by-value argument typed from
			// Value to the declaration's argument list; Body therefore never includes that extra
			// argument, and any other kind leaves the list unchanged. The declaration is paired
			// with NewName through Epair and combined with the pending list by
			// GetUniqueDeclarations, and the result of that setVariable is returned.
			return env.setVariable(SymbolCatalog.SharedFilesBridgePendingDeclarations, env.lookupVariable(SymbolCatalog.GetUniqueDeclarations).apply(env.lookupVariable(SymbolCatalog.SharedFilesBridgePendingDeclarations).crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.NewName).crossCons(env.lookupVariable(SymbolCatalog.NewDeclaration).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals));
		}

		public Flowable ResolveReturnTypeAndArgs( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matches the head of OriginalType as a function type first, then as an array type,
			// and applies the first that fits in env extended with its bindings.
			Sexp __exp__ = env.lookupVariable(SymbolCatalog.OriginalType).getHead();
			Frame __cframe__ = PairFrame.nil;
			Flowable __cframe2__;
			if ((__cframe2__ = MatchFunctionType( __exp__, __cframe__, env , globals)) != KStream.theEmptyStream)
			{
				return SetFunctionReturnTypeAndArgs( env.adjoin((Frame)__cframe2__.getHead()), globals);
			}
			else if ((__cframe2__ = MatchArrayPattern( __exp__, __cframe__, env , globals)) != KStream.theEmptyStream)
			{
				return SetArrayReturnTypeAndArgs( env.adjoin((Frame)__cframe2__.getHead()), globals);
			}
			else
			{
				// Neither pattern matched: nothing is changed, and the defaults DeclareMethod set
				// stay in place.
				return Compound.nil;
			}
		}

		public Flowable SetArrayReturnTypeAndArgs( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((object)env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.ReferenceParams).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.setVariable(SymbolCatalog.OriginalReturnType, env.lookupVariable(SymbolCatalog.TypeKeyword)) : env.setVariable(SymbolCatalog.OriginalReturnType, env.lookupVariable(SymbolCatalog.OriginalType))).forceAllSolutions();
			// The line above made OriginalReturnType the TypeKeyword operand when ReferenceParams
			// is non-empty, and the whole OriginalType when it is empty. For OriginalType
			// (ArrayMarker T d1 d2), a reference with indexes gets T and a bare reference gets the
			// full array type. The argument list is then derived from the reference parameters and
			// the bound Dimensions.
			return env.setVariable(SymbolCatalog.OriginalArgumentList, env.lookupVariable(SymbolCatalog.CreateArgumentListFromArrayIndexes).apply(env.lookupVariable(SymbolCatalog.ReferenceParams).crossCons(env.lookupVariable(SymbolCatalog.Dimensions).crossCons((Flowable)Compound.nil)), (Flowable)null, globals));
		}

		public Flowable MatchArrayPattern( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Two alternatives with identical bindings: the plain array form now and, deferred
			// through label 14, the inconsistent-dimensions form; both bind TypeKeyword to the
			// first operand and Dimensions to the rest.
			Frame __cframe__ = cframe;
			Flowable __emp13__;
			__emp13__ = MatchArray(exp, cframe, env , globals);
			return __emp13__.interleave(new GenericPromise(this, 14, new object[]{exp, __cframe__, env, globals}));
		}

		public Flowable MatchInconsistentArrayDelayed(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Target of label 14; it only forwards to MatchInconsistentArray.
			return MatchInconsistentArray( exp, cframe, env, globals );
		}

		public Flowable MatchInconsistentArray(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Succeeds only when exp is a form headed by ArrayInconsistentDimensionsMarker; the
			// operands after the head go on to MatchInconsistentArrayArgs.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ArrayInconsistentDimensionsMarker)) != null)
			{
				return MatchInconsistentArrayArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchInconsistentArrayArgs( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// At least one operand is required: the first is bound to TypeKeyword and the rest
			// become Dimensions, so a head with no operands matches nothing.
			if ((object)exp != (object)Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeKeyword, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream; // Couldn't match empty list and pattern
			}
			return BindInconsistentDimensions(exp, exp, cframe, env, globals);
		}

		public Flowable BindInconsistentDimensions(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Dimensions covers every remaining operand up to the end of the list, possibly none.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Dimensions, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		public Flowable MatchArray(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same shape as MatchInconsistentArray, for forms headed by ArrayMarker.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ArrayMarker)) != null)
			{
				return MatchArrayArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchArrayArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds TypeKeyword to the first operand; an array form with no operands fails.
			if ((object)exp != (object)Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeKeyword, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream; // Couldn't match empty list and pattern
			}
			return BindArrayDimensions(exp, exp, cframe, env, globals);
		}

		public Flowable BindArrayDimensions( Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Dimensions, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		public Flowable SetFunctionReturnTypeAndArgs( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Copies the two operands of a function type: TypeKeyword becomes OriginalReturnType,
			// and ArgList becomes OriginalArgumentList.
			env.setVariable(SymbolCatalog.OriginalReturnType, env.lookupVariable(SymbolCatalog.TypeKeyword)).forceAllSolutions();
			return env.setVariable(SymbolCatalog.OriginalArgumentList, env.lookupVariable(SymbolCatalog.ArgList));
		}

		public Flowable MatchFunctionType(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Succeeds only for a form headed by FunTypeMarker.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.FunTypeMarker)) != null)
			{
				return MatchFunctionTypeArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchFunctionTypeArgs( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two operands are required, bound to TypeKeyword and ArgList; a function type
			// with any other count fails here, and ResolveReturnTypeAndArgs then tries the array
			// patterns.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeKeyword, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ArgList, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream; // Couldn't match empty list and pattern
		}

		public Flowable MatchParamArg( Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame __cframe__ = PairFrame.nil;
			// Matches a one-element list, binding the element to Param; an empty or longer list
			// fails, and rule 2 then falls back on exp.
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				__cframe__ = __cframe__.addBinding(new Binding(SymbolCatalog.Param, (Flowable)exp.car));
				return __cframe__;
			}
			return KStream.theEmptyStream; // Couldn't match empty list and pattern
		}

		public Flowable GetParamType( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The enum test runs only for an inconsistent expression: if Param has type
			// InconsistentExpressionFromSharedFile and IsEnum holds for its type name, the result
			// is the integer marker. Every other parameter, enum or not, gets its type name from
			// the symbol table. For example, an inconsistent expression of an enum type yields the
			// integer marker, while a consistent one of the same type yields the enum's type name.
			Flowable __isEnum__ = (object)IsInconsistentExpression(env, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolCatalog.IsEnum).apply(MUtils.the_sexecuting(SymbolCatalog.GetTypeName, env.lookupVariable(SymbolCatalog.SymbolTableRef)).apply(env.lookupVariable(SymbolCatalog.Param).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
			return (object)__isEnum__.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? MUtils.the_sexecuting(SymbolCatalog.GetTypeName, env.lookupVariable(SymbolCatalog.SymbolTableRef)).apply(env.lookupVariable(SymbolCatalog.Param).crossCons((Flowable)Compound.nil), (Flowable)null, globals) : env.lookupVariable(SymbolCatalog.IntegerMarker).apply((Compound)Compound.nil, (Flowable)null, globals);
		}

		public Flowable IsInconsistentExpression( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Turns the type test on the head of Param into the TRUE or FALSE object that
			// GetParamType compares by reference.
			Sexp __exp__ = env.lookupVariable(SymbolCatalog.Param).getHead();
			if (MatchInconsistentExpression( __exp__, PairFrame.nil, env , globals) != KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}

		public Flowable MatchInconsistentExpression(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Type check through AMHelper.isType against InconsistentExpressionFromSharedFile; on
			// success no binding is added and the incoming frame is returned.
			if (!AMHelper.isType(SymbolCatalog.InconsistentExpressionFromSharedFile, expr, env , globals))
			{
				return KStream.theEmptyStream; // Couldn't match type with expression
			}
			return cframe;
		}

		public Flowable MatchCallOrArrayKind(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Or-pattern over three kind names: CallName now, then ArrayName and SetArrayName
			// deferred through labels 13 and 12; any of them selects DeclareMethod.
			Frame __cframe__ = cframe;
			Flowable __emp11__;
			__emp11__ = MatchCallName(exp, cframe, env , globals);
			return __emp11__.interleave(new GenericPromise(this, 13, new object[]{exp, __cframe__, env, globals}));
		}

		public Flowable MatchSetArrayName(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The literal kind tests compare with equalp and return the incoming frame unchanged
			// on success, so they add no bindings.
			if (!exp.equalp((Sexp)SharedFilesBridgeStrings.SetArrayName))
			{
				return KStream.theEmptyStream; // Couldn't match equals with expression
			}
			return cframe;
		}

		public Flowable MatchArrayName(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Sexp)SharedFilesBridgeStrings.ArrayName))
			{
				return KStream.theEmptyStream; // Couldn't match equals with expression
			}
			return cframe;
		}

		public Flowable MatchCallName(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Sexp)SharedFilesBridgeStrings.CallName))
			{
				return KStream.theEmptyStream; // Couldn't match equals with expression
			}
			return cframe;
		}

		public Flowable DeclareStructArrayField( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.NewReference, env.lookupVariable(SymbolCatalog.ChangeIndexForStructArrayField).apply(env.lookupVariable(SymbolCatalog.Reference).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
			// The line above defined NewReference by passing Reference through
			// ChangeIndexForStructArrayField. This cached one-element list holding ValueKey is
			// created on first use and kept in a static field that DeclareProperty also uses, so
			// both build their value parameter from the same list instance.
			Compound __valueArgs__ = SharedFilesBridgeStrings.CachedCompoundD ?? (SharedFilesBridgeStrings.CachedCompoundD = new Compound((Sexp)SharedFilesBridgeStrings.ValueKey, (Compound)Compound.nil));
			((Sexp)env.defineVariable(SymbolCatalog.DotnetAssignment, env.lookupVariable(SymbolCatalog.PerformToResAndResToOperation).apply(env.lookupVariable(SymbolCatalog.EqualsAmpMarker).apply(env.lookupVariable(SymbolCatalog.NewReference).crossCons(env.lookupVariable(SymbolCatalog.PretranslatedExpMarker).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(__valueArgs__, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.OriginalType).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
			// The assignment defined above sets NewReference to the value parameter, wrapped by
			// PretranslatedExpMarker together with OriginalType, and the whole assignment goes
			// through PerformToResAndResToOperation. The next lines build two by-value parameters:
			// an int one named from IndexKey and a value one of type DotnetType.
			Compound __indexArgs__ = SharedFilesBridgeStrings.CachedCompoundE ?? (SharedFilesBridgeStrings.CachedCompoundE = new Compound((Sexp)SharedFilesBridgeStrings.IndexKey, (Compound)Compound.nil));
			Flowable __indexVariable__ = env.lookupVariable(SymbolCatalog.VariableMarker).apply(env.lookupVariable(SymbolCatalog.ByvalMarker).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.VarMarker).apply(__indexArgs__, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.IntMarker).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
			Flowable __valueVariable__ = env.lookupVariable(SymbolCatalog.VariableMarker).apply(env.lookupVariable(SymbolCatalog.ByvalMarker).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.VarMarker).apply(__valueArgs__, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.DotnetType).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
			((Sexp)env.defineVariable(SymbolCatalog.NewDeclaration, env.lookupVariable(SymbolCatalog.MethodMarker).apply(env.lookupVariable(SymbolCatalog.NewName).crossCons(env.lookupVariable(SymbolCatalog.VoidMarker).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArgsMarker).apply(__indexVariable__.crossCons(__valueVariable__.crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.SeqPercentMarker).apply(env.lookupVariable(SymbolCatalog.DotnetAssignment).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.PublicPercentMarker).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.SharedMarker).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil)))))), (Flowable)null, globals))).forceAllSolutions();
			// The generated method is void, takes (index, value), is public and shared, and has
			// the single assignment as its body; it is added to SharedFilesBridgeMergeHash under
			// NewName, and the result of that Add is returned.
			return MUtils.the_sexecuting(SymbolCatalog.Add, env.lookupVariable(SymbolCatalog.SharedFilesBridgeMergeHash)).apply(env.lookupVariable(SymbolCatalog.NewName).crossCons(env.lookupVariable(SymbolCatalog.NewDeclaration).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}

		public Flowable MatchStructArrayKind(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Or-pattern: SetStructArrayFieldMethod now, SetInternalStructuresMethod deferred
			// through label 11; either one selects DeclareStructArrayField.
			Frame __cframe__ = cframe;
			Flowable __emp11__;
			__emp11__ = MatchSetStructArrayField(exp, cframe, env , globals);
			return __emp11__.interleave(new GenericPromise(this, 11, new object[]{exp, __cframe__, env, globals}));
		}

		public Flowable MatchSetInternalStructures(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Sexp)SharedFilesBridgeStrings.SetInternalStructuresMethod))
			{
				return KStream.theEmptyStream; // Couldn't match equals with expression
			}
			return cframe;
		}

		public Flowable MatchSetStructArrayField(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Sexp)SharedFilesBridgeStrings.SetStructArrayFieldMethod))
			{
				return KStream.theEmptyStream; // Couldn't match equals with expression
			}
			return cframe;
		}

		public Flowable DeclareProperty( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.DotnetReference, env.lookupVariable(SymbolCatalog.PerformToResAndResToOperation).apply(env.lookupVariable(SymbolCatalog.Reference).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
			// The getter is always built; it returns DotnetReference, the translated form of
			// Reference defined on the line above.
			Flowable __getter__ = env.lookupVariable(SymbolCatalog.GetPropertyMarker).apply(env.lookupVariable(SymbolCatalog.SeqPercentMarker).apply(env.lookupVariable(SymbolCatalog.ReturnMarker).apply(env.lookupVariable(SymbolCatalog.DotnetReference).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
			Flowable __setter__;
			// A setter is built only when IsRefToAFunction reports FALSE for Reference; it takes
			// one by-value parameter of type DotnetType and assigns it to DotnetReference.
			if ((object)env.lookupVariable(SymbolCatalog.IsRefToAFunction).apply(env.lookupVariable(SymbolCatalog.Reference).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Compound __valueArgs__ = SharedFilesBridgeStrings.CachedCompoundD ?? (SharedFilesBridgeStrings.CachedCompoundD = new Compound((Sexp)SharedFilesBridgeStrings.ValueKey, (Compound)Compound.nil));
				Flowable __setterArgs__ = env.lookupVariable(SymbolCatalog.ArgsMarker).apply(env.lookupVariable(SymbolCatalog.VariableMarker).apply(env.lookupVariable(SymbolCatalog.ByvalMarker).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.VarMarker).apply(__valueArgs__, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.DotnetType).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
				__setter__ = env.lookupVariable(SymbolCatalog.SetPropertyMarker).apply(__setterArgs__.crossCons(env.lookupVariable(SymbolCatalog.SeqPercentMarker).apply(env.lookupVariable(SymbolCatalog.EqualsSignMarker).apply(env.lookupVariable(SymbolCatalog.DotnetReference).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(__valueArgs__, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			}
			else
			{
				// For a reference to a function the property stays getter-only; the setter is
				// spliced in with crossAppend, so nil adds no element to the declaration.
				__setter__ = Compound.nil;
			}
			((Sexp)env.defineVariable(SymbolCatalog.NewDeclaration, env.lookupVariable(SymbolCatalog.PropertyMarker).apply(env.lookupVariable(SymbolCatalog.PublicPercentMarker).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.SharedMarker).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.NewName).crossCons(env.lookupVariable(SymbolCatalog.DotnetType).crossCons(env.lookupVariable(SymbolCatalog.ArgsMarker).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(__getter__.crossCons(__setter__.crossAppend((Flowable)Compound.nil))))))), (Flowable)null, globals))).forceAllSolutions();
			// The property is public, shared, named NewName, typed DotnetType and has an empty
			// argument list; it is recorded in SharedFilesBridgeMergeHash like the other
			// non-method kinds.
			return MUtils.the_sexecuting(SymbolCatalog.Add, env.lookupVariable(SymbolCatalog.SharedFilesBridgeMergeHash)).apply(env.lookupVariable(SymbolCatalog.NewName).crossCons(env.lookupVariable(SymbolCatalog.NewDeclaration).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}

		public Flowable MatchPropertyKind(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// GetPrefix now, or SetPrefix through label 10; a GetPrefix kind reaches this only
			// when the variable alternative was rejected.
			Frame __cframe__ = cframe;
			Flowable __emp10__;
			__emp10__ = MatchGetPrefix(exp, cframe, env , globals);
			return __emp10__.interleave(new GenericPromise(this, 10, new object[]{exp, __cframe__, env, globals}));
		}

		public Flowable MatchSetPrefix(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Sexp)SharedFilesBridgeStrings.SetPrefix))
			{
				return KStream.theEmptyStream; // Couldn't match equals with expression
			}
			return cframe;
		}

		public Flowable MatchGetPrefix(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Sexp)SharedFilesBridgeStrings.GetPrefix))
			{
				return KStream.theEmptyStream; // Couldn't match equals with expression
			}
			return cframe;
		}

		public Flowable DeclareVariable( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.DotnetReference, env.lookupVariable(SymbolCatalog.PerformToResAndResToOperation).apply(env.lookupVariable(SymbolCatalog.Reference).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
			// DotnetReference is the translated reference passed through CleanUpReferenceParam; it
			// becomes the initial value of the generated variable, which is public, marked final
			// and typed DotnetType.
			env.setVariable(SymbolCatalog.DotnetReference, env.lookupVariable(SymbolCatalog.CleanUpReferenceParam).apply(env.lookupVariable(SymbolCatalog.DotnetReference).crossCons((Flowable)Compound.nil), (Flowable)null, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.NewDeclaration, env.lookupVariable(SymbolCatalog.VariableListMarker).apply(env.lookupVariable(SymbolCatalog.PublicPercentMarker).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.FinalMarker).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.VariableMarker).apply(env.lookupVariable(SymbolCatalog.VarMarker).apply(env.lookupVariable(SymbolCatalog.NewName).crossCons(env.lookupVariable(SymbolCatalog.InitValueMarker).apply(env.lookupVariable(SymbolCatalog.DotnetReference).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.DotnetType).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals))).forceAllSolutions();
			// Recorded in SharedFilesBridgeMergeHash under NewName, like properties and
			// struct-array setters.
			return MUtils.the_sexecuting(SymbolCatalog.Add, env.lookupVariable(SymbolCatalog.SharedFilesBridgeMergeHash)).apply(env.lookupVariable(SymbolCatalog.NewName).crossCons(env.lookupVariable(SymbolCatalog.NewDeclaration).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}

		public Flowable CheckConstantReference(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Filters the variable-kind match by IsConstantReference on Reference, evaluated in
			// env extended with the match frame; matchresult is cast to Frame directly because the
			// literal-kind matchers return their frame itself.
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable __test__ = EvaluateIsConstantReference(env.adjoin((Frame)matchresult), globals);
			if (__test__ == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			// A result with several solutions is filtered lazily through label 9, which keeps
			// matchresult once for each solution that is not FALSE.
			if (!__test__.isSingletonStream())
			{
				return __test__.flatmap(new GenericInternalFunction(this, 9, new object[]{ matchresult }));
			}
			// A single solution is compared with FALSE by reference as it is, without getHead.
			if ((object)__test__ == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return KStream.theEmptyStream;
			}
			return matchresult;
		}

		public Flowable EvaluateIsConstantReference(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Applies IsConstantReference to a one-element list holding Reference.
			return env.lookupVariable(SymbolCatalog.IsConstantReference).apply(env.lookupVariable(SymbolCatalog.Reference).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}

		public Flowable MatchVariableKind(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Compares with GetPrefix, the same literal as MatchGetPrefix; only
			// CheckConstantReference tells the variable kind from the property kind.
			if (!exp.equalp((Sexp)SharedFilesBridgeStrings.GetPrefix))
			{
				return KStream.theEmptyStream; // Couldn't match equals with expression
			}
			return cframe;
		}

		public Flowable IsObjectType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// TRUE only when the head of DotnetType is an ObjectMarker form with no operands; an
			// object form with operands, or any other type, gives FALSE.
			Sexp __exp__ = env.lookupVariable(SymbolCatalog.DotnetType).getHead();
			Frame __cframe__ = PairFrame.nil;
			if (MatchObjectType(__exp__, __cframe__, env, globals) != KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}

		public Flowable MatchObjectType(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ObjectMarker)) != null)
			{
				return MatchNoArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchNoArguments(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Succeeds only on the empty operand list.
			if ((object)exp == (object)Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable AddDynamicReference(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// First adds a project reference for CSharpNamespace and forces that call, then
			// returns the user-type form of DynamicTypeName, which ConvertBridgeElement stores as
			// the new DotnetType. Both one-element argument lists are cached in static fields
			// after first use.
			Flowable __addReference__ = env.lookupVariable(SymbolCatalog.AddProjectReference);
			Compound __namespaceArgs__ = SharedFilesBridgeStrings.CachedCompoundC ?? (SharedFilesBridgeStrings.CachedCompoundC = new Compound((Sexp)SharedFilesBridgeStrings.CSharpNamespace, (Compound)Compound.nil));
			__addReference__.apply(__namespaceArgs__, (Flowable)null, globals).forceAllSolutions();
			Flowable __userType__ = env.lookupVariable(SymbolCatalog.UserTypeMarker);
			Compound __typeArgs__ = SharedFilesBridgeStrings.CachedCompoundB ?? (SharedFilesBridgeStrings.CachedCompoundB = new Compound((Sexp)SharedFilesBridgeStrings.DynamicTypeName, (Compound)Compound.nil));
			return __userType__.apply(__typeArgs__, (Flowable)null, globals);
		}

		public Flowable IsSetterKind( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// TRUE when MemberKind is SetPrefix, SetArrayName, SetStructArrayFieldMethod or
			// SetInternalStructuresMethod, found through the chain in MatchSetterKind;
			// ConvertBridgeElement uses this to pick the void marker as ReturnType. For example, a
			// SetArrayName kind gives TRUE and a CallName kind gives FALSE.
			Sexp __exp__ = env.lookupVariable(SymbolCatalog.MemberKind).getHead();
			Frame __cframe__ = PairFrame.nil;
			if (MatchSetterKind( __exp__, __cframe__, env , globals) != KStream.theEmptyStream)
			{ 
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE; 
			} 
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		public Flowable MatchSetterKind(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// SetPrefix is tested now; the three other setter names follow through labels 8, 7 and
			// 6, each link deferring the next.
			Frame __cframe__ = cframe;
			Flowable __emp8__;
			__emp8__ = MatchSetterPrefix(exp, cframe, env , globals);
			return __emp8__.interleave(new GenericPromise(this, 8, new object[]{exp, __cframe__, env, globals}));
		}

		public Flowable MatchSetterInternalStructures(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Sexp)SharedFilesBridgeStrings.SetInternalStructuresMethod))
			{
				return KStream.theEmptyStream; // Couldn't match equals with expression
			}
			return cframe;
		}

		public Flowable MatchSetterStructArrayField(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Sexp)SharedFilesBridgeStrings.SetStructArrayFieldMethod))
			{
				return KStream.theEmptyStream; // Couldn't match equals with expression
			}
			return cframe;
		}

		public Flowable MatchSetterArrayName(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Sexp)SharedFilesBridgeStrings.SetArrayName))
			{
				return KStream.theEmptyStream; // Couldn't match equals with expression
			}
			return cframe;
		}

		public Flowable MatchSetterPrefix(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Sexp)SharedFilesBridgeStrings.SetPrefix))
			{
				return KStream.theEmptyStream; // Couldn't match equals with expression
			}
			return cframe;
		}

		public Flowable MatchRenameArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Rule 0 pattern over two segment arguments. The first must be a SegmentAtom whose
			// list starts with an ArgAmpMarker form holding a string, and each way of matching it
			// flatmaps through label 4 to match the second argument the same way. Three or more
			// arguments fail at that second step, because MatchOrigArgumentsParam requires exactly
			// one argument to remain.
			Frame __cframe__ = PairFrame.nil;
			if ((object)exp != (object)Compound.nil)
			{
				Flowable __first__ = MatchNewArgumentsSegment(exp.car, __cframe__, env, globals);
				return __first__.flatmap(new GenericInternalFunction(this, 4, new object[]{ exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream; // Couldn't match empty list and pattern
		}

		public Flowable MatchOrigArgumentsParam(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly one argument must remain after the first; zero or several give no solution.
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				return MatchOrigArgumentsSegment(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream; // Couldn't match empty list and pattern
		}

		public Flowable MatchOrigArgumentsSegment(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The original argument must be a SegmentAtom, and its segment value is the list
			// matched next.
			if (exp is SegmentAtom)
			{
				return MatchOrigArgumentList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchOrigArgumentList(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty original list fails; otherwise the first element is matched as an argument
			// form, and in each resulting frame the rest is bound through label 3.
			if ((object)exp != (object)Compound.nil)
			{
				Flowable __first__ = MatchOrigArg(exp.car, cframe, env, globals);
				return __first__.flatmap(new GenericInternalFunction(this, 3, new object[]{ exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream; // Couldn't match empty list and pattern
		}

		public Flowable MatchRestOrigArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRestOrigArgs(exp, exp, cframe, env, globals);
		}

		public Flowable BindRestOrigArgs(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// RestOrigArgs spans every original argument after the first, possibly none.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.RestOrigArgs, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		public Flowable MatchOrigArg(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The element must be an ArgAmpMarker form; its operands are then scanned for a name.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ArgAmpMarker)) != null)
			{
				return MatchOrigArgContents(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchOrigArgContents(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ScanOrigArgInfo(exp, exp, cframe, env, globals);
		}

		public Flowable ScanOrigArgInfo(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Splits the operand list at a string: OrigArgInfo is the run before it, OrigArgName
			// the string, and OrigArgRest the run after it. setEnd moves the end of __segment__
			// past each skipped element, so when a name matches, that segment spans exactly the
			// elements before it. For operands (k "a" "b"), the scan yields info (k), name "a",
			// rest ("b") first, and through label 2 info (k "a"), name "b", rest () next.
			Frame __startframe__ = cframe;
			Flowable __result__;
			SegmentAtom __segment__ = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.OrigArgInfo, (Flowable)__segment__));
			while ((object)exp != (object)Compound.nil)
			{
				if ((__result__ = MatchOrigArgName(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return __result__.interleave(new GenericPromise(this, 2, new object[]{ exp, iseg, __startframe__, env, globals }));
				}
				exp = exp.cdr;
				__segment__.setEnd(exp);
			}
			// After the last element, the call on nil fails, so an operand list with no string
			// gives no solution.
			return MatchOrigArgName(exp, cframe, env, globals);
		}

		public Flowable MatchOrigArgName(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)exp == (object)Compound.nil)
			{
				return KStream.theEmptyStream; // Couldn't match empty list and pattern
			}
			// Only a string element can be the name; isType checks it against StringKeyword.
			if (!AMHelper.isType(SymbolCatalog.StringKeyword, exp.car, env, globals))
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolCatalog.OrigArgName, (Flowable)exp.car));
			exp = exp.cdr;
			return BindOrigArgRest(exp, exp, cframe, env, globals);
		}

		public Flowable BindOrigArgRest(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.OrigArgRest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		public Flowable MatchNewArgumentsSegment(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Mirrors MatchOrigArgumentsSegment for the new argument: it must be a SegmentAtom,
			// and its segment value is matched next.
			if (exp is SegmentAtom)
			{
				return MatchNewArgumentList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchNewArgumentList(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty new list fails; otherwise the first element is matched as an argument form,
			// and the rest is bound through label 1 in each resulting frame.
			if ((object)exp != (object)Compound.nil)
			{
				Flowable __first__ = MatchNewArg(exp.car, cframe, env, globals);
				return __first__.flatmap(new GenericInternalFunction(this, 1, new object[]{ exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream; // Couldn't match empty list and pattern
		}

		public Flowable MatchRestNewArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRestNewArgs(exp, exp, cframe, env, globals);
		}

		public Flowable BindRestNewArgs(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// RestNewArgs spans every new argument after the first, possibly none.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.RestNewArgs, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		public Flowable MatchNewArg(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The new argument must also be an ArgAmpMarker form; its operands are scanned for a
			// name.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ArgAmpMarker)) != null)
			{
				return MatchNewArgContents(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchNewArgContents(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ScanNewArgInfo(exp, exp, cframe, env, globals);
		}

		public Flowable ScanNewArgInfo(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame __startframe__ = cframe;
			Flowable __result__;
			// Same split as ScanOrigArgInfo into NewArgInfo, NewArgName and NewArgRest, with later
			// string positions offered as further solutions through label 0.
			SegmentAtom __segment__ = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.NewArgInfo, (Flowable)__segment__));
			while ((object)exp != (object)Compound.nil)
			{
				if ((__result__ = MatchNewArgName(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return __result__.interleave(new GenericPromise(this, 0, new object[]{ exp, iseg, __startframe__, env, globals }));
				}
				exp = exp.cdr;
				__segment__.setEnd(exp);
			}
			// An operand list with no string gives no solution, because the final call on nil
			// fails.
			return MatchNewArgName(exp, cframe, env, globals);
		}

		public Flowable MatchNewArgName(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)exp == (object)Compound.nil)
			{
				return KStream.theEmptyStream; // Couldn't match empty list and pattern
			}
			// The name must be a string; the elements after it become NewArgRest.
			if (!AMHelper.isType(SymbolCatalog.StringKeyword, exp.car, env, globals))
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolCatalog.NewArgName, (Flowable)exp.car));
			exp = exp.cdr;
			return BindNewArgRest(exp, exp, cframe, env, globals);
		}

		public Flowable BindNewArgRest(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.NewArgRest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		public Flowable RenameArgsBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Builds the rule 0 result as a segment. First comes a new ArgAmpMarker form made of
			// NewArgInfo, then OrigArgName, then NewArgRest, so the new argument keeps its
			// surrounding parts but takes the original's name. After it, spliced in, comes
			// RenameArgumentsForDeclaration applied to RestNewArgs and RestOrigArgs. For example,
			// new (ArgAmpMarker m "a" t) with original (ArgAmpMarker n "x" u) gives (ArgAmpMarker
			// m "x" t), followed by the renamed rest.
			return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.ArgAmpMarker).apply(env.lookupVariable(SymbolCatalog.NewArgInfo).crossAppend(env.lookupVariable(SymbolCatalog.OrigArgName).crossCons(env.lookupVariable(SymbolCatalog.NewArgRest).crossAppend((Flowable)Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.RenameArgumentsForDeclaration).apply(env.lookupVariable(SymbolCatalog.RestNewArgs).crossCons(env.lookupVariable(SymbolCatalog.RestOrigArgs).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossAppend((Flowable)Compound.nil)), (Flowable)null, globals);
		}

		#endregion
	}
}
