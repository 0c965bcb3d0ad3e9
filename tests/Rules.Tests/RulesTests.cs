using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using Xunit;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.VBUpgrade;

// The extensibility rules packages of the active upgrade option are loaded into the Kablok environment.
public class RulesTests
{
    public static bool WrongVersionRan;

    // Called by the mainclass of the package of another version, had it been loaded.
    public static Flowable MarkLoaded(SegmentAtom arguments)
    {
        WrongVersionRan = true;
        return Compound.nil;
    }

    [Fact]
    public void LoadsActiveRulesPackagesAndSkipsOtherVersions()
    {
        // The loader reads Rules/ beside the CodeBase of VBUpgrade.Utils (not its shadow copy).
        string rules = Path.Combine(Path.GetDirectoryName(new Uri(typeof(ExtensibilityRulesLoader).Assembly.CodeBase).LocalPath), "Rules");
        Directory.CreateDirectory(rules);
        string dir = rules;
        while (!Directory.Exists(Path.Combine(dir, "build", "product", "Rules")))
            dir = Path.GetDirectoryName(dir);
        foreach (string f in Directory.GetFiles(Path.Combine(dir, "build", "product", "Rules"), "*ExtensibilityRu.dll"))
            File.Copy(f, Path.Combine(rules, Path.GetFileName(f)), true);
        // 011 is active in Standard; here its file is a package of version 10.0, which must not be run.
        WriteOtherVersionPackage(rules, "011_ZenletiaVBUpgradeExtensibilityRu");

        new Globals().reinitializeKablok();
        Assert.Equal("Standard", UpgradeOptionsWrapper.Instance().SetOption("Standard"));
        ExtensibilityRulesLoader.LoadExtensibilityRules();

        // 059 (active) bound get-gosub-function-name, which names the local function of a GoSub label.
        Flowable name = Globals.actualenv.lookupVariable(SymbolTable.getSymbol("get-gosub-function-name"))
            .apply(new Compound(new StringAtom("Retry"), Compound.nil), null, Globals.actualglobals);
        Assert.Equal("_GoSub_Retry", ((Sexp)name).toUnquotedString());
        // 062 is not in the Standard option: its type rule is not bound.
        Assert.Throws<Zenletia.Kablok.Runtime.exceptions.UnknownErrorException>(
            () => Globals.actualenv.lookupVariable(SymbolTable.getSymbol("dotnet-intrinsic-generic-type")));
        Assert.False(WrongVersionRan);
    }

    static void WriteOtherVersionPackage(string dir, string name)
    {
        var an = new AssemblyName(name) { Version = new Version(10, 0, 0, 0) };
        AssemblyBuilder ab = AppDomain.CurrentDomain.DefineDynamicAssembly(an, AssemblyBuilderAccess.Save, dir);
        ModuleBuilder mb = ab.DefineDynamicModule(name, name + ".dll");
        TypeBuilder tb = mb.DefineType("Zenletia.VBUpgrade.ExtensibilityRules.mainclass", TypeAttributes.Public, typeof(MainBase));
        MethodBuilder m = tb.DefineMethod("mainmethod", MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.HideBySig,
            typeof(Flowable), new[] { typeof(SegmentAtom) });
        ILGenerator il = m.GetILGenerator();
        il.Emit(OpCodes.Ldarg_1);
        il.Emit(OpCodes.Call, typeof(RulesTests).GetMethod("MarkLoaded"));
        il.Emit(OpCodes.Ret);
        tb.DefineDefaultConstructor(MethodAttributes.Public);
        tb.CreateType();
        ab.Save(name + ".dll");
    }
}
