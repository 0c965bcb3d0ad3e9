/*
 * Builds a type object that registers itself in an environment, installs a fixed set of method
 * bindings, and seeds default variables. Define calls the constructor, which binds TyperApi to the
 * new instance, and then binds the given functor to that same instance. When the body runs,
 * execbody adds the method table only to an uninitialized environment, but it sets the variables
 * on every run. match succeeds only for the shared nil compound.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade
{
	namespace priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq
	{
		[System.Serializable()]
		public class EmptyListType : TypeConstructor
		{
			/// <summary>
			/// Leaves two names bound to one instance: TyperApi, bound in the constructor, and
			/// functor, bound here. The result of the functor binding is returned.
			/// </summary>
			public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
			{
				return env.defineVariable(functor, new EmptyListType(env, globals));
			}
			
			public override void execbody(Environment env, Globals globals)
			{
				// Methods are installed once per environment. A second run on an initialized
				// environment skips this block but still resets the variables below.
				if (!env.IsInitialized())
				{
					env.defineMethod(SymbolCatalog.Clean, new SpecialFormAtom(0, env, globals));
					env.defineMethod(SymbolCatalog.CleanAfterFile, new SpecialFormAtom(1, env, globals));
					env.defineMethod(SymbolCatalog.Init, new SpecialFormAtom(2, env, globals));
					env.defineMethod(SymbolCatalog.InitSynch, new SpecialFormAtom(5, env, globals));
					env.defineMethod(SymbolCatalog.SaveProfilerInfo, new SpecialFormClosure2(0, env, globals));
					env.defineMethod(SymbolCatalog.ToType, new SpecialFormClosure2(1, env, globals));
					env.defineMethod(SymbolCatalog.ToTypeFileGroup, new SpecialFormClosure2(3, env, globals));
					env.defineMethod(SymbolCatalog.SetModuleNames, new ConditionalClosure2(0, env, globals));
					env.defineMethod(SymbolCatalog.ImportPrimitives, new ConditionalClosure2(1, env, globals));
					env.defineMethod(SymbolCatalog.SaveResults, new ConditionalClosure2(4, env, globals));
					env.defineMethod(SymbolCatalog.HashtableObjToSegment, new RuleClosure(0, env, globals));
					// CambieMultiples is registered twice with different closure indices.
					// IsInCurrentModules, GetDeclarationModuleNames and GetModuleName are also
					// registered twice each.
					env.defineMethod(SymbolCatalog.CambieMultiples, new RuleClosure(2, env, globals));
					env.defineMethod(SymbolCatalog.CambieMultiples, new RuleClosure(3, env, globals));
					env.defineMethod(SymbolCatalog.IsInCurrentModules, new QueryClosure3(0, env, globals));
					env.defineMethod(SymbolCatalog.IsInCurrentModules, new QueryClosure3(1, env, globals));
					env.defineMethod(SymbolCatalog.ImportSymbolTable, new QueryClosure3(2, env, globals));
					env.defineMethod(SymbolCatalog.ImportSymbolTableToUserTypeElement, new QueryClosure3(5, env, globals));
					env.defineMethod(SymbolCatalog.ImportSymbolTableToUserElement, new VectorProcedure(0, env, globals));
					env.defineMethod(SymbolCatalog.GetClassBaseName, new VectorProcedure(3, env, globals));
					env.defineMethod(SymbolCatalog.GetDeclarationModuleNames, new ConjunctionClosure(0, env, globals));
					env.defineMethod(SymbolCatalog.GetDeclarationModuleNames, new ConjunctionClosure(1, env, globals));
					env.defineMethod(SymbolCatalog.HasDeclarationInModule, new ConjunctionClosure(2, env, globals));
					env.defineMethod(SymbolCatalog.ImportTypeDefs, new ConjunctionClosure(3, env, globals));
					env.defineMethod(SymbolCatalog.ProcessFileCaught, new RuleClosure3(0, env, globals));
					env.defineMethod(SymbolCatalog.ProcessFile, new RuleClosure3(1, env, globals));
					env.defineMethod(SymbolCatalog.GetModuleName, new RuleClosure3(4, env, globals));
					env.defineMethod(SymbolCatalog.GetModuleName, new ContinuationProcedure(0, env, globals));
				}
				// These defaults are redefined on every run, so earlier values are overwritten
				// with empty strings, the boolean defaults and fresh Segment results.
				env.defineVariable(SymbolCatalog.Project, TyperConstants.EmptyString);
				// Segment must be resolvable from env at this point. It is applied to an empty
				// argument list with a null continuation. SourceFiles and CurrentModuleNames each
				// get the result of a separate call.
				env.defineVariable(SymbolCatalog.SourceFiles, env.lookupVariable(SymbolCatalog.Segment).apply((Compound) Compound.nil, (Flowable) null, globals));
				env.defineVariable(SymbolCatalog.TmpDir, TyperConstants.EmptyString);
				env.defineVariable(SymbolCatalog.Source, TyperConstants.EmptyString);
				env.defineVariable(SymbolCatalog.TargetDirAlt, TyperConstants.EmptyString);
				env.defineVariable(SymbolCatalog.CurrentModuleNames, env.lookupVariable(SymbolCatalog.Segment).apply((Compound) Compound.nil, (Flowable) null, globals));
				env.defineVariable(SymbolCatalog.SupportAssessingAlt, Globals.FALSE);
				env.defineVariable(SymbolCatalog.CorrectTypes, Globals.TRUE);
				env.defineVariable(SymbolCatalog.LoadPreProcessInfo, Globals.FALSE);
				env.defineVariable(SymbolCatalog.CurrentPrjPreProcessFile, TyperConstants.EmptyString);
			}
			
			public override Flowable match(Compound exp, Environment env, Globals globals)
			{
				Frame frame = PairFrame.nil;
				// The check is by reference, so only the shared Compound.nil instance matches,
				// giving an empty frame. Any other compound, even one with no elements, gets the
				// empty stream, which means no match.
				if (object.ReferenceEquals(exp, Compound.nil))
				{
					return frame;
				}
				return KStream.theEmptyStream;
			}
			
			public EmptyListType(Environment env, Globals globals) : base(SymbolCatalog.TyperType)
			{
				this.env = env;
				this.globals = globals;
				// The base class receives TyperType, while the type field is set to TyperApi, the
				// same symbol bound to this instance on the next line.
				type = SymbolCatalog.TyperApi;
				env.defineVariable(SymbolCatalog.TyperApi, this);
			}
		}
	}
}
