/*
 * Produces the class-reference form for the AcExportXMLOtherFlags enumeration by combining two
 * constructor calls, one tagged ACTIVEXTOINTRINSIC and one tagged TYPEMAPS. apply requires exactly
 * one argument, checked by BuildEmptyFrame, and adjoins an empty frame before it looks up
 * sc+class-ref-str, sc+constructor and epair. A one-element list holding the enumeration name is
 * cached in a static field on first use and reused on later calls.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
	[Serializable]
	public class Access_AcExportXMLOtherFlags: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Access_AcExportXMLOtherFlags (Environment env):base(env)
		{
		}
		/// <summary>
		/// The result is sc+class-ref-str applied to (A B). A is sc+constructor applied to
		/// (ACTIVEXTOINTRINSIC h1(names)), and B is sc+constructor applied to (TYPEMAPS h2(names)).
		/// h1 and h2 come from MUtils.the_sexecuting with the two helper symbols, and names is
		/// (AcExportXMLOtherFlags).
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
	Environment env = null;
	Flowable myFoldingVariable = this.BuildEmptyFrame(args, env, globals) ; 
	if(myFoldingVariable == KStream.theEmptyStream) 
	{
	throw new Exception("Map out the language");	}
		env = this.env.adjoin((Frame) myFoldingVariable.getHead());
	Flowable classRefStr = env.lookupVariable(AccessConstants2.ExportSymbolAtoms.ScClassRefStrSymbol);
	Flowable flagsConstructor = env.lookupVariable(AccessConstants2.ExportSymbolAtoms.ScConstructorSymbol);
	Flowable flagsHelper = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(AccessConstants2.ExportSymbolAtoms.HelpersSymbol, env.lookupVariable(AccessConstants2.ExportSymbolAtoms.EpairSymbol));
	Compound flagsName = AccessConstants2.AccessSymbols.CachedCompound478;
	// Builds the list the first time only and stores it, so later calls reuse the same Compound.
	if(flagsName == null)
	{
	flagsName = new Compound((Sexp) AccessConstants2.AccessSymbols.AcExportXMLOtherFlagsName, (Compound)Compound.nil);
	AccessConstants2.AccessSymbols.CachedCompound478 = flagsName;
	}
	Flowable intrinsicPart = flagsConstructor.apply(((Sexp) AccessConstants2.AccessSymbols.ActiveXToIntrinsicName).crossCons(flagsHelper.apply(flagsName, null, globals).crossCons(Compound.nil)), null, globals);
	Flowable typeMapsConstructor = env.lookupVariable(AccessConstants2.ExportSymbolAtoms.ScConstructorSymbol);
	Flowable typeMapsHelper = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(AccessConstants2.ExportSymbolAtoms.HelpersSymbol2, env.lookupVariable(AccessConstants2.ExportSymbolAtoms.EpairSymbol));
	// The cache was filled just above, so both helper calls receive the same list instance.
	Compound typeMapsFlagsName = AccessConstants2.AccessSymbols.CachedCompound478;
	if(typeMapsFlagsName == null)
	{
	typeMapsFlagsName = new Compound((Sexp) AccessConstants2.AccessSymbols.AcExportXMLOtherFlagsName, (Compound)Compound.nil);
	AccessConstants2.AccessSymbols.CachedCompound478 = typeMapsFlagsName;
	}
	return(classRefStr.apply(intrinsicPart.crossCons(typeMapsConstructor.apply(((Sexp) AccessConstants2.AccessSymbols.TypeMapsName).crossCons(typeMapsHelper.apply(typeMapsFlagsName, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals));
		}
	public Flowable BuildEmptyFrame(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
	Frame m = PairFrame.nil;
	// The negated form of BuildExprFrame's test: it is true only when exp has exactly one element.
	// The frame returned carries no bindings.
	if(!(exp == Compound.nil || (exp.cdr != Compound.nil)))
	{
	return(m);
	}
	else
	{
	return KStream.theEmptyStream;
	}
		}
	}
}
