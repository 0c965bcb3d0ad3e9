using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.ExtensibilityRules
{
/// <summary>
/// Entry point the rules loader runs: it installs the two type rules of this package into the
/// environment it is given.
/// </summary>
[Serializable]
public class mainclass : MainBase
{
	public override Flowable mainmethod(SegmentAtom arguments)
	{
		// A fresh environment is built only when the caller supplied neither globals nor env.
		if (globals == null && env == null)
		{
			globals = new Globals();
			globals.reinitializeKablok();
			env = globals.THE_USER_ENVIRONMENT;
			env.addBinding(new Binding(SymbolAtoms.CommandLineArguments, arguments));
		}
		// Each type rule binds itself under its own type symbol when it is constructed.
		new GenericTypeProperty(env, globals);
		new VisualTypeProperty(env, globals);
		return env.lookupVariable(SymbolAtoms.DotNetGenericVisualType);
	}
	public static int Main(string[] args)
	{
		Compound argumentList = Compound.nil;
		for (int index = 0; index < args.Length; index++)
		{
			argumentList = new Compound(new StringAtom(args[index]), argumentList);
		}
		argumentList = argumentList.reverse();
		new mainclass().mainmethod(new SegmentAtom(argumentList, Compound.nil));
		return 0;
	}
}
}
