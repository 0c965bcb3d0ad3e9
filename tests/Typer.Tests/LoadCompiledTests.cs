using Xunit;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Typer.Tests
{
    /// <summary>Loads the typer assemblies as 081's mainclass does: load-compiled "&lt;assembly&gt;:&lt;namespace&gt;" env.</summary>
    public class LoadCompiledTests
    {
        private static Environment Load(string spec, out Globals globals)
        {
            // A new Globals per call keeps bindings from one loaded assembly out of the other
            // tests.
            globals = new Globals();
            globals.reinitializeKablok();
            Environment env = globals.THE_USER_ENVIRONMENT;
            // Arguments are the list (spec, wrapped env), built back to front onto nil; forcing
            // all solutions runs the call to completion before the caller looks anything up.
            env.lookupVariable(SymbolTable.getSymbol("load-compiled"))
                .apply(new StringAtom(spec).crossCons(ImportUtils.wrapSexp(env).crossCons(Compound.nil)), null, globals)
                .forceAllSolutions();
            return env;
        }

        [Fact]
        public void TyperLoadsItsModules()
        {
            Globals globals;
            Environment env = Load("Typer:Typer", out globals);
            // The modifier library binds &public to its type constructor, which builds an object for no arguments.
            Assert.IsType<Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.PublicAccessType>(env.lookupVariable(SymbolTable.getSymbol("&public")));
        }

        [Fact]
        public void TyperCorrectorDefinesItsManager()
        {
            Globals globals;
            Environment env = Load("TyperCorrector:TyperCorrector", out globals);
            // Defining &typer-assessment-manager builds the manager, which binds itself as typerassessmentmanager.
            Assert.IsType<TyperCorrector.SymbolTables.RuleBase>(env.lookupVariable(SymbolTable.getSymbol("typerassessmentmanager")));
        }

        [Fact]
        public void PreprocessLoads()
        {
            Globals globals;
            Environment env = Load("Preprocess:Preprocess", out globals);
            // The load itself not throwing is the real check here; this only confirms the user
            // environment is still usable afterwards.
            Assert.NotNull(env.lookupVariable(SymbolTable.getSymbol("load-compiled")));
        }
    }
}
