using System;

using Microsoft.Win32;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq
{
	#region Classes
	
	/// <summary>
	/// The closure keeps its environment in the base ClosureAtom, which apply and call read as env,
	/// and adds only closureid. A copy therefore needs just the id and an environment, which is all
	/// getcopy supplies.
	/// </summary>
	[Serializable]
	public class SpecialFormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
		/// <summary>
		/// Selects the form that apply runs; apply handles ids 0 to 6, and getcopy carries the id
		/// into copies. Constructor calls in this class pass 1 (struct pair check), 3 (pending-type
		/// pass body), 4 (native type entry) and 5 (error handler) literally.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is accepted but never stored. Only env reaches the base class, so a
		/// closure built with null globals, as getcopy does, behaves the same.
		/// </summary>
		public
		SpecialFormClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base( env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the form chosen by closureid against the argument list args. exp is compared with
		/// Symbols.CallXOperatorAtom. In that mode a successful match is streamed over every
		/// candidate frame, and a failed match yields the empty stream. In the other mode only the
		/// first matching frame is used, and a failed match returns exp when it is a SymbolAtom or
		/// raises OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Holds the empty-stream sentinel when argument matching fails. The check after the
			// switch compares it by reference to decide on the fallback.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
			bool matched;
			object[] state;
			switch(closureid)
			{
				// Error handler form. It expects exactly the exception message and stack trace
				// that try-catch passes to the handler set up in RunGuardedPendingTypes.
				case 5:
					matchResult = MatchErrorHandlerArgs(args, env, globals);
					matched = !((object)matchResult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					// getHead takes the first frame of the match stream, and adjoin layers it over
					// the captured environment so the body can look up the bound names.
					if (matched) result = LogPendingTasksError(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead()), globals);
					break;
				// One native type entry. map-segment in ProcessPendingTypesBody applies this form
				// to each element of the segment built from the NativeTypes hashtable.
				case 4:
					matchResult = MatchNativeTypeEntryArgs(args, env, globals);
					matched = !((object)matchResult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (matched){
						// For a direct call the first matching frame is enough. Under the CallX
						// operator every frame is processed through deferred label 9, which
						// re-enters ProcessNativeTypeEntry in call.
						matched = !((object)exp == (object)Symbols.CallXOperatorAtom);
						if (matched) result = ProcessNativeTypeEntry(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead()), globals);
						else{
							// The state array carries only globals, because call case 9 reads the
							// environment from this closure's own env field.
							state = new object[]{globals};
							const int processEntryLabel = 9;
							result = matchResult.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, processEntryLabel, state));
						}
					}
					break;
				// Zero-argument form: any argument makes the match fail. With no parameters to
				// bind, it adjoins an empty PairFrame in place of a matched frame and then runs
				// the pending-type pass.
				case 3:
					matched = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!matched){
						matchResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ProcessPendingTypes(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead()), globals);
					}
					else matchResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				// Struct pair check. map-segment in CompareStructElements applies it to one
				// declared variable and one type-definition element at a time.
				case 1:
					matchResult = MatchStructPairArgs(args, env, globals);
					matched = !((object)matchResult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (matched) result = CheckStructPair(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead()), globals);
					break;
				// Qualified-name form; its single argument is the full type name.
				case 6:
					matchResult = MatchQualifiedNameArgs(args, env, globals);
					matched = !((object)matchResult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (matched) result = BuildQualifiedName(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead()), globals);
					break;
				// Zero-argument entry point that runs the pending-type pass under try-catch. Like
				// case 3, it fails when any argument is given.
				case 2:
					matched = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!matched){
						matchResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = RunGuardedPendingTypes(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead()), globals);
					}
					else matchResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				// Struct definition check with two arguments: the declared struct variables and a
				// type-definition form. If the definition starts with the enum keyword there are
				// two candidate frames (see MatchOptionalEnumKeyword). A direct call takes only
				// the first, whose elements leave out the keyword.
				case 0:
					matchResult = MatchStructDefinitionArgs(args, env, globals);
					matched = !((object)matchResult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (matched){
						matched = !((object)exp == (object)Symbols.CallXOperatorAtom);
						if (matched) result = CompareStructDefinition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead()), globals);
						else{
							state = new object[]{globals};
							// Label 6 is resolved by call case 6, which adjoins each frame in turn
							// and runs CompareStructDefinition on it.
							const int compareDefinitionLabel = 6;
							result = matchResult.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, compareDefinitionLabel, state));
						}
					}
					break;
			  }
			// Common fallback when argument matching failed. Example: closureid 6 given two
			// arguments gets the empty stream from MatchQualifiedNameArgs. If exp is the CallX
			// operator the result is the empty stream, if exp is a SymbolAtom the result is exp
			// itself, and any other exp raises OutOfTheLanguageException.
			matched = !((object)matchResult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!matched){
				matched = !((object)exp == (object)Symbols.CallXOperatorAtom);
				if (!matched) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else{
					matched = (object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
					if (matched) result = exp;
					else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Accepts exactly one argument: nil, or a list whose cdr is not nil, gives the empty
		/// stream. The argument is bound to FullTypeName in a new frame, and that frame is returned
		/// as the match result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQualifiedNameArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool mismatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || 
			!((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!mismatch){
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FullTypeNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame; 
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The result is string-append of three pieces: ProjectName, the UnderscoreAtom separator,
		/// and replace-chars applied to FullTypeName, the segment built from DotCharAtom, and
		/// UnderscoreCharAtom. Every function here is looked up in env when the method runs, so the
		/// program's current bindings of those symbols decide the outcome.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildQualifiedName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stringAppend = env.lookupVariable(Symbols.StringAppendAtom);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable projectName = env.lookupVariable(Symbols.ProjectNameAtom);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom separator = NativeDeclarationAtoms.UnderscoreAtom;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable replaceChars = env.lookupVariable(Symbols.ReplaceCharsAtom);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fullTypeName = env.lookupVariable(Symbols.FullTypeNameAtom);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable segment = env.lookupVariable(Symbols.SegmentAtom);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound dotArgs;
			// The one-element argument list for segment is built on first use and kept in the
			// static CompoundSlot31. Later calls from any instance reuse that same Compound.
			if ((object)NativeDeclarationAtoms.CompoundSlot31 != null) dotArgs = NativeDeclarationAtoms.CompoundSlot31;
			else{
				dotArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)NativeDeclarationAtoms.DotCharAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				NativeDeclarationAtoms.CompoundSlot31 = dotArgs;
			}
			// Each crossCons chain builds an argument list onto Compound.nil. Each inner apply is
			// evaluated first, and its result becomes one argument of the enclosing call.
			return stringAppend.apply(projectName.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)separator).crossCons(
				replaceChars.apply(fullTypeName.crossCons(segment.apply(dotArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)NativeDeclarationAtoms.UnderscoreCharAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
				.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Passes try-catch two new closures over the current env: id 3 as the guarded body and id
		/// 5 as the handler that receives the message and stack trace. The form returns whatever
		/// try-catch returns.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunGuardedPendingTypes(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.TryCatchAtom).apply(new SpecialFormClosure(3, env, globals).crossCons(new SpecialFormClosure(5, env, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Matches only when the list has length 2, binding ExceptionMessage to the first element
		/// and Stacktrace to the second. Any other length gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchErrorHandlerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool twoArgs = exp.Length() == 2;
			if (twoArgs){
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ExceptionMessageAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.StacktraceAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return frame; 
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Logs at the VbLogLevelError level a message that string-append builds from
		/// PendingTasksErrorAtom alone. The bound ExceptionMessage and Stacktrace are not read
		/// here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LogPendingTasksError(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logMessage = env.lookupVariable(Symbols.LogMessageAtom);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stringAppend = env.lookupVariable(Symbols.StringAppendAtom);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound messageArgs;
			// Same lazy caching as in BuildQualifiedName, here with the static slot
			// CompoundSlot32.
			if ((object)NativeDeclarationAtoms.CompoundSlot32 != null) messageArgs = NativeDeclarationAtoms.CompoundSlot32;
			else{
				messageArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)NativeDeclarationAtoms.PendingTasksErrorAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				NativeDeclarationAtoms.CompoundSlot32 = messageArgs;
			}
			return logMessage.apply(stringAppend.apply(messageArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Symbols.VbLogLevelErrorAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Body of form 3; it delegates without adding any step of its own.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessPendingTypes(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ProcessPendingTypesBody(env, globals);
		}
		/// <summary>
		/// Order matters. The equal-keyed hashtable used for duplicate detection is defined first,
		/// PendingTypesProcessed is reset next, and only then are the entries mapped, because
		/// RegisterTypeDuplicates looks up DuplicityHashtable through the environment of the
		/// closure created below.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessPendingTypesBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.DuplicityHashtableAtom, env.lookupVariable(Symbols.MakehashEqualAtom).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
			// Resets PendingTypesProcessed to the result of segment called with no arguments.
			// forceAllSolutions makes the assignment happen now, before any entry is processed.
			env.setVariable(Symbols.PendingTypesProcessedAtom, env.lookupVariable(Symbols.SegmentAtom).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
			// hashtable->segment turns NativeTypes into a segment, and map-segment passes its
			// elements one by one to closure id 4. That closure is created with this env after the
			// define above, so its lookups of DuplicityHashtable find the new table.
			return env.lookupVariable(Symbols.MapSegmentAtom).apply(new SpecialFormClosure(4, env, globals).crossCons(env.lookupVariable(Symbols.HashtableToSegmentAtom).apply(env.lookupVariable(Symbols.NativeTypesAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Form 4 takes exactly one argument, and that argument must be a ListAtom with at least
		/// two elements. Anything else yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNativeTypeEntryArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool mismatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || 
			!((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!mismatch){
				return MatchNativeTypeEntryList(exp.car, frame, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Only a ListAtom is unpacked; getExpandedListContent supplies the Compound that
		/// MatchNativeTypeEntryContent walks.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNativeTypeEntryList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ListAtom){
				return MatchNativeTypeEntryContent(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ListAtom)(object)exp).getExpandedListContent(), cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the first element to FullTypeName and passes the remainder, converted by
		/// withEndingAtomToKons, to BindTypeName. Example: content (k v) binds FullTypeName to k
		/// and TypeName to the converted remainder after k. Content (k) fails, because nothing
		/// follows the first element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNativeTypeEntryContent(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool isEmpty = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!isEmpty){
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FullTypeNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			isEmpty = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!isEmpty){
				return BindTypeName(exp.withEndingAtomToKons(), cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Always succeeds. The frame returned by addBinding, now holding FullTypeName and
		/// TypeName, is the match result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypeName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe; 
		}
		/// <summary>
		/// Resolves the entry's type by applying the symbol table's CompleteNameToTypeDot to
		/// FullTypeName, and defines the result as Type. An entry whose type is neither struct nor
		/// enum returns TRUE with no further effect; structs and enums continue to
		/// RegisterTypeDuplicates.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessNativeTypeEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.TypeAtom, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.CompleteNameToTypeDotAtom, env.lookupVariable(Symbols.SymbolTableAtom)).apply(env.lookupVariable(Symbols.FullTypeNameAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
			// The is-a-struct result feeds a short-circuit OR: label 8 (OrIsAEnum) asks is-a-enum
			// only when this value is FALSE.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable isStruct = env.lookupVariable(Symbols.IsAStructAtom).apply(env.lookupVariable(Symbols.TypeAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			const int orIsEnumLabel = 8;
			// The env stored here is the one where Type was just defined, because is-a-enum must
			// look Type up.
			object[] state = new object[]{env, globals};
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable isStructOrEnum = isStruct.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, orIsEnumLabel, state));
			// Only the first value of the combined condition is inspected. Example: for a struct
			// the head is not FALSE, so registration runs. For a type that is neither struct nor
			// enum, PassEnumCondition yields FALSE and the method returns TRUE.
			bool notStructOrEnum = (object)isStructOrEnum.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			if(notStructOrEnum) return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			else{
				return RegisterTypeDuplicates(env, globals);
			}
		}
		/// <summary>
		/// Second half of the struct-or-enum OR. A symbolic condition cannot be decided and raises
		/// UnknownErrorException. A value other than FALSE is returned unchanged; FALSE leads to
		/// is-a-enum on Type, whose values are filtered through label 7.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrIsAEnum(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool symbolic = arg.symbolicP();
			if (symbolic) throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			bool isFalse = (object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			if (isFalse){
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable isEnum = env.lookupVariable(Symbols.IsAEnumAtom).apply(env.lookupVariable(Symbols.TypeAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				const int passConditionLabel = 7;
				object[] state = new object[]{env, globals};
				return isEnum.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, passConditionLabel, state));
			}
			else return arg;
		}
		/// <summary>
		/// Final step of the OR. After the same symbolic check it returns Globals.FALSE for FALSE
		/// and arg for anything else, so the combined stream holds only concrete values.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassEnumCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool symbolic = arg.symbolicP();
			if (symbolic) throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			bool isFalse = (object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			if (isFalse) return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; 
			else return arg;
		}
		/// <summary>
		/// Reached from ProcessNativeTypeEntry for struct and enum types. It picks the declaration
		/// kind from the renaming table and fetches the type info. It then counts duplicates of the
		/// type in DuplicityHashtable, adds a renaming when the count is above 0, and records this
		/// type in the hashtable. Last, it registers the type's pending inner types.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RegisterTypeDuplicates(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// is-a-struct is asked again because the OR in ProcessNativeTypeEntry keeps no record
			// of which branch was true. An enum gets EnumDeclPlain from the renaming table and a
			// struct gets TypeDeclPlain.
			bool notStruct = (object)env.lookupVariable(Symbols.IsAStructAtom).apply(env.lookupVariable(Symbols.TypeAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.StructureKindAtom, notStruct ? Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.EnumDeclPlainAtom, env.lookupVariable(Symbols.RenamingTableAtom)) : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.TypeDeclPlainAtom, env.lookupVariable(Symbols.RenamingTableAtom)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.TypeInfoAtom, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetTypeAtom, env.lookupVariable(Symbols.SymbolTableAtom)).apply(env.lookupVariable(Symbols.TypeAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.DupTypesAtom, env.lookupVariable(Symbols.GetDuplicatedTypesAtom).apply(env.lookupVariable(Symbols.FullTypeNameAtom).crossCons(env.lookupVariable(Symbols.TypeNameAtom).crossCons(env.lookupVariable(Symbols.TypeInfoAtom).crossCons(env.lookupVariable(Symbols.DuplicityHashtableAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
			// noDuplicates is true when greater-than applied to DupTypes and IntZeroAtom gives
			// FALSE. Example: a count of 0 skips the renaming, and a count of 2 calls
			// AddDuplicateRenaming.
			bool noDuplicates = (object)env.lookupVariable(Symbols.GreaterAtom).apply(env.lookupVariable(Symbols.DupTypesAtom).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)NativeDeclarationAtoms.IntZeroAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			(noDuplicates ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : AddDuplicateRenaming(env, globals)).forceAllSolutions();
			// add-in-duplicated-types takes the same four arguments as get-duplicated-types. The
			// count above is taken before this call records the entry, so swapping the two calls
			// would change what the count sees.
			env.lookupVariable(Symbols.AddInDuplicatedTypesAtom).apply(env.lookupVariable(Symbols.FullTypeNameAtom).crossCons(env.lookupVariable(Symbols.TypeNameAtom).crossCons(env.lookupVariable(Symbols.TypeInfoAtom).crossCons(env.lookupVariable(Symbols.DuplicityHashtableAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			// The form's result is whatever register-pending-inner-types returns. It is called
			// with the module from the symbol table's GetModule for Type, followed by TypeInfo.
			return env.lookupVariable(Symbols.RegisterPendingInnerTypesAtom).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetModuleAtom, env.lookupVariable(Symbols.SymbolTableAtom)).apply(env.lookupVariable(Symbols.TypeAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Symbols.TypeInfoAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Generates the duplicate-renaming mapping for TypeName, then asks the renaming table for
		/// a renamed name of FullTypeName under StructureKind. If a renamed name exists, the method
		/// returns TRUE and changes nothing; otherwise it adds a new renaming.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddDuplicateRenaming(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(Symbols.GenerateTypeDuplicateRenamingMappingAtom).apply(env.lookupVariable(Symbols.TypeNameAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.CurrentRenamingAtom, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetRenamedNameAtom, env.lookupVariable(Symbols.RenamingTableAtom)).apply(env.lookupVariable(Symbols.FullTypeNameAtom).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(Symbols.StructureKindAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
			// null? on CurrentRenaming decides the branch: FALSE means a renaming is already
			// present.
			bool alreadyRenamed = (object)env.lookupVariable(Symbols.NullQueryAtom).apply(env.lookupVariable(Symbols.CurrentRenamingAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			if(alreadyRenamed) return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			else{
				// The new name is TypeName, then RenamedSuffixAtom, then a count part. When
				// DupTypes equals 1 the count part is EmptyStringAtom; otherwise it is
				// number->string of DupTypes. Example: a count of 1 appends the suffix atom and
				// EmptyStringAtom, and a count of 3 appends the suffix atom and the text of 3. The
				// last two AddRenaming arguments are nil.
				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.AddRenamingAtom, env.lookupVariable(Symbols.RenamingTableAtom)).apply(
					env.lookupVariable(Symbols.StructureKindAtom).crossCons(
					env.lookupVariable(Symbols.FullTypeNameAtom).crossCons(
					env.lookupVariable(Symbols.StringAppendAtom).apply(
						env.lookupVariable(Symbols.TypeNameAtom).crossCons(
						((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)NativeDeclarationAtoms.RenamedSuffixAtom).crossCons(
						((object)env.lookupVariable(Symbols.EqualAtom).apply(env.lookupVariable(Symbols.DupTypesAtom).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)NativeDeclarationAtoms.IntOneAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
							? env.lookupVariable(Symbols.NumberToStringAtom).apply(env.lookupVariable(Symbols.DupTypesAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
							: NativeDeclarationAtoms.EmptyStringAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
						(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(
					((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(
					((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
		}
		/// <summary>
		/// Form 0 needs exactly two arguments: the first is bound to StructVars, and the second
		/// must be a type-definition form. No arguments, one argument or three arguments give the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStructDefinitionArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool mismatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!mismatch){
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.StructVarsAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			mismatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || 
			!((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!mismatch){
				return MatchTypeDefinition(exp.car, frame, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns a compound when exp has the TypeDefinition functor,
		/// and null otherwise. The cdr after the functor holds the definition body.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDefinition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functorExp;
			if ((object)(functorExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.TypeDefinitionAtom)) != null){
				return MatchTypeDefinitionBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)functorExp).cdr, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The definition body goes straight to the optional-keyword match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDefinitionBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchOptionalEnumKeyword(exp, cframe, env, globals);
		}
		/// <summary>
		/// Handles an optional leading enum keyword. An empty body binds StructElems to an empty
		/// segment. A leading keyword gives two interleaved frames: the first drops the keyword,
		/// the second keeps it as an element. Otherwise StructElems is the whole body. Example:
		/// body (K a b), with K equal to EnumKeywordAtom, yields StructElems (a b) and then (K a
		/// b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalEnumKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool isEmpty = (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == (object)exp;
			if (isEmpty){
				return MatchStructElements(exp, cframe, env, globals);
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable keywordFrame = MatchEnumKeyword(exp.car, cframe, env, globals);
			bool noKeyword = (object)keywordFrame == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!noKeyword){
				// interleave puts the keyword-skipping frame first, and that is the frame apply
				// takes when it reads only the head.
				return MatchStructElements(exp.cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)keywordFrame, env, globals).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(object)MatchStructElements(exp, cframe, env, globals));
			}
			else{
				return MatchStructElements(exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// equalp compares by value with EnumKeywordAtom. On a match the frame is returned
		/// unchanged, since the keyword binds no name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEnumKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool isKeyword = exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)NativeDeclarationAtoms.EnumKeywordAtom);
			if (isKeyword) return cframe; 
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds all of the remaining list as StructElems.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStructElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindStructElements(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The segment runs from exp to the end of the list and is not checked for emptiness, so an
		/// empty body binds an empty segment. iseg is not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStructElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.StructElemsAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Cheap length check first: the segment-length values of StructVars and StructElems must
		/// be equal?. Example: 3 variables against 2 elements returns FALSE at once, while 2
		/// against 2 goes on to the pairwise check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompareStructDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool differentLength = (object)env.lookupVariable(Symbols.EqualQueryAtom).apply(
				env.lookupVariable(Symbols.SegmentLengthAtom).apply(env.lookupVariable(Symbols.StructVarsAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(
				env.lookupVariable(Symbols.SegmentLengthAtom).apply(env.lookupVariable(Symbols.StructElemsAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			if(differentLength) return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			else{
				return CompareStructElements(env, globals);
			}
		}
		/// <summary>
		/// Defines Result as TRUE and lets closure id 1 check each variable/element pair through
		/// map-segment, then returns Result. CheckStructPairBody only ever sets Result to FALSE, so
		/// one failing pair makes the whole check FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompareStructElements(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ResultAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).forceAllSolutions();
			// map-segment walks StructVars and StructElems in step. forceAllSolutions is needed so
			// every pair check has written Result before the next line reads it. The closure
			// captures this env, where Result was just defined.
			env.lookupVariable(Symbols.MapSegmentAtom).apply(new SpecialFormClosure(1, env, globals).crossCons(env.lookupVariable(Symbols.StructVarsAtom).crossCons(env.lookupVariable(Symbols.StructElemsAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			return env.lookupVariable(Symbols.ResultAtom);
		}
		/// <summary>
		/// Matches only a length of exactly 2, binding StructVar to the first element and
		/// StructElem to the second.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStructPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool twoArgs = exp.Length() == 2;
			if (twoArgs){
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.StructVarAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.StructElemAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return frame; 
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of form 1; it delegates without adding any step of its own.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckStructPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return CheckStructPairBody(env, globals);
		}
		/// <summary>
		/// Builds epair of StructVar and StructElem and tests it with MatchElementPair. A match
		/// leaves Result alone and returns nil. With no match, setVariable runs on env adjoined
		/// with an empty frame, so it acts on the Result binding seen from the environment
		/// CompareStructElements gave this closure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckStructPairBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp pair = env.lookupVariable(Symbols.EpairAtom).apply(env.lookupVariable(Symbols.StructVarAtom).crossCons(env.lookupVariable(Symbols.StructElemAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only whether the match stream is empty is tested; the bindings it produces are
			// discarded.
			if (!((object)(matchResult = MatchElementPair(pair, frame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			matchResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead());
			return env.setVariable(Symbols.ResultAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
		}
		/// <summary>
		/// Matches the shape epair(variable-list, epair(type name, type)). The outer epair functor
		/// is checked here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functorExp;
			if ((object)(functorExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.EpairAtom)) != null){
				return MatchElementPairBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)functorExp).cdr, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The first epair argument must be a %variable-list form. For each frame it yields, label
		/// 5 (MatchTypePairArgs) matches the remaining arguments with that frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementPairBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable variableFrames = MatchVariableList(exp.car, cframe, env, globals);
				const int typePairLabel = 5;
				// state holds the arguments after the first, plus env and globals. Call case 5
				// uses arg, the frame, as cframe.
				object[] state = new object[]{exp.cdr, env, globals};
				return variableFrames.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, typePairLabel, state));
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one remaining argument, the inner epair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypePairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool mismatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || 
			!((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!mismatch){
				return MatchTypePair(exp.car, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Functor check for the inner epair on the struct element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypePair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functorExp;
			if ((object)(functorExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.EpairAtom)) != null){
				return MatchTypePairBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)functorExp).cdr, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The inner epair must have exactly two arguments, bound as TypeName and then Type. The
		/// frame is kept only if the variable's StructName matches TypeName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypePairBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool mismatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!mismatch){
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			mismatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || 
			!((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!mismatch){
				return FilterByStructName(BindType(exp.car, cframe, env, globals), env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Evaluates StructNameMatches with the candidate frame adjoined, then keeps or drops the
		/// frame. An empty condition drops it. A single FALSE drops it, and any other single value
		/// keeps it. A condition with several values is filtered per value by label 4, which gives
		/// one copy of the frame for each value that is not FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterByStructName(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			bool hasMatch = !((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!hasMatch) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			result = StructNameMatches(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
			bool hasCondition = !((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!hasCondition) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if (result.isSingletonStream()){
				// A singleton stream is compared by reference with the Globals.FALSE atom itself.
				bool isFalse = (object)result == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				if (!isFalse) result = matchresult;
				else result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else{
				const int keepMatchLabel = 4;
				object[] state = new object[]{matchresult};
				result = result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, keepMatchLabel, state));
			}
			return result;
		}
		/// <summary>
		/// The condition is StructName equal? TypeName, or, through label 3, StructName equal? to
		/// UnderscoreAtom prepended to TypeName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StructNameMatches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sameName = env.lookupVariable(Symbols.EqualQueryAtom).apply(env.lookupVariable(Symbols.StructNameAtom).crossCons(env.lookupVariable(Symbols.TypeNameAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			const int orPrefixedNameLabel = 3;
			object[] state = new object[]{env, globals};
			return sameName.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, orPrefixedNameLabel, state));
		}
		/// <summary>
		/// Binds Type and always succeeds, so its frame is the one FilterByStructName filters.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Second half of the name OR, with the same shape as OrIsAEnum: symbolic values raise,
		/// values other than FALSE pass through, and FALSE triggers the prefixed comparison.
		/// Example: if StructName is string-append of UnderscoreAtom and t while TypeName is t, the
		/// plain test gives FALSE and this test decides.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrPrefixedNameMatches(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool symbolic = arg.symbolicP();
			if (symbolic) throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			bool isFalse = (object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			if (isFalse){
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable samePrefixedName = env.lookupVariable(Symbols.EqualQueryAtom).apply(env.lookupVariable(Symbols.StructNameAtom).crossCons(env.lookupVariable(Symbols.StringAppendAtom).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)NativeDeclarationAtoms.UnderscoreAtom).crossCons(env.lookupVariable(Symbols.TypeNameAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				const int passConditionLabel = 2;
				object[] state = new object[]{env, globals};
				return samePrefixedName.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, passConditionLabel, state));
			}
			else return arg;
		}
		/// <summary>
		/// Final step of the name OR, behaving like PassEnumCondition.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassNameCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool symbolic = arg.symbolicP();
			if (symbolic) throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			bool isFalse = (object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			if (isFalse) return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; 
			else return arg;
		}
		/// <summary>
		/// Checks the PercentVariableListAtom functor and passes its arguments on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariableList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functorExp;
			if ((object)(functorExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.PercentVariableListAtom)) != null){
				return MatchVariableListBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)functorExp).cdr, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariableListBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchVariableListSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Splits the argument list into a Mods prefix and one trailing %variable form. Mods starts
		/// as the empty segment from iseg to exp and grows by one element each time the loop
		/// advances. MatchSingleVariable needs exactly one remaining element, so only the last
		/// position can match. Example: for (m1 m2 V) the tries at m1 and m2 fail, then V matches
		/// with Mods bound to (m1 m2).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariableListSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Frame as it was before Mods is bound. The deferred retry starts from this frame so
			// it can bind its own Mods.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable variableFrames = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom mods = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The binding holds mods itself, so each setEnd below changes what this frame's Mods
			// covers, up to the point where a match returns.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ModsAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)mods));
			while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
				bool found = !((object)(variableFrames = MatchSingleVariable(exp, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				if (found){
					// state lets call case 1 resume at exp.cdr with the same list start and base
					// frame, which produces alternatives with a longer Mods.
					object[] state = new object[]{exp, iseg, startFrame, env, globals};
					const int nextSegmentLabel = 1;
					// interleave merges the frames found here with the later alternatives, which
					// are computed lazily. Under the exactly-one-element rule, that retry starts
					// from nil and yields the empty stream.
					return variableFrames.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, nextSegmentLabel, state));
				}
				exp = exp.cdr;
				mods.setEnd(exp);
			}
			// The loop ends with exp at nil, so this call returns the empty stream; an empty
			// argument list never matches.
			return MatchSingleVariable(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches only when exactly one element remains, and that element must be a %variable
		/// form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool mismatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || 
			!((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!mismatch){
				return MatchPercentVariable(exp.car, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Checks the PercentVariableAtom functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPercentVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functorExp;
			if ((object)(functorExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.PercentVariableAtom)) != null){
				return MatchPercentVariableBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)functorExp).cdr, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument must be a %var form. Each frame it yields goes through label 0
		/// (BindPvType) with the remaining arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPercentVariableBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable varFrames = MatchPercentVar(exp.car, cframe, env, globals);
				const int pvTypeLabel = 0;
				object[] state = new object[]{exp.cdr, env, globals};
				return varFrames.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, pvTypeLabel, state));
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The remaining arguments must be exactly one element, bound to PvType. Example:
		/// (%variable (%var n) T) binds PvType to T, and an extra argument after T makes the match
		/// fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPvType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool mismatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || 
			!((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!mismatch){
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.PvTypeAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Checks the PercentVarAtom functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPercentVar(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functorExp;
			if ((object)(functorExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.PercentVarAtom)) != null){
				return MatchPercentVarBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)functorExp).cdr, cframe, env, globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the variable name to StructName, which FilterByStructName later compares with
		/// TypeName. The elements after the name become InitValue, which may be an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPercentVarBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool isEmpty = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!isEmpty){
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.StructNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return BindInitValue(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// InitValue is the segment from exp to the end of the list; iseg is not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInitValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.InitValueAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Resumes a deferred step created by GenericInternalFunction or GenericPromise. label
		/// selects the step, and state holds the values captured when the step was created. arg is
		/// the stream element being processed, either a frame or a condition value.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(label)
			{
				case 9:
					// Case 9 comes from apply case 4 and adjoins the frame to this closure's env.
					// The static InternalFunction.addjoinresult holds that environment only until
					// the next line, so nothing may run between the store and the read.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
					result = ProcessNativeTypeEntry(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 8:
					// state is {env, globals} as stored by ProcessNativeTypeEntry.
					result = OrIsAEnum(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
				case 7:
					// state is {env, globals} as stored by OrIsAEnum.
					result = PassEnumCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
				case 6:
					// Case 6 does for apply case 0 what case 9 does for case 4, using the same
					// static field the same way.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
					result = CompareStructDefinition(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 5:
					// arg is a frame from MatchVariableList, and state[0] holds the outer epair
					// arguments after the first.
					result = MatchTypePairArgs((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 4:
					// Case 4 returns the candidate frame stored in state for a condition value
					// other than FALSE, and the empty stream for FALSE.
					if (!((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				case 3:
					// state is {env, globals} as stored by StructNameMatches.
					result = OrPrefixedNameMatches(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
				case 2:
					result = PassNameCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
				case 1:
					// Case 1 restarts the Mods split one element further on, from the saved frame
					// that has no Mods binding.
					result = MatchVariableListSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				case 0:
					// arg is a frame holding StructName and InitValue, and state[0] holds the
					// %variable arguments after the %var form.
					result = BindPvType((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
			}
			// A label not handled above leaves result null.
			return result;
		}
		/// <summary>
		/// A copy keeps closureid and takes the given environment. globals is passed as null
		/// because the constructor does not use it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SpecialFormClosure(closureid, env, null);
		}
	}
	#endregion Classes
} // End of Namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq
