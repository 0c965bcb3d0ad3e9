/*
 * A callable closure that takes exactly one argument, binds it to x in a new frame over its
 * captured environment, and returns what extend gives for a list of three pairs. Each pair is made
 * with epair. The first pair comes from a fixed fields segment. The second pairs a stored value
 * with the result of &type, and the third pairs another stored value with the result of
 * :constructor. Each segment list is built on the first call and cached in a static field of
 * xxxxx, so later calls reuse the same Compound objects. Symbols holds the interned symbols that
 * these closures look up.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjc_PMFEspqDpotubout_drarovel;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{
	[Serializable()]
	public class MSFlexGridLib_OLEDropConstants:ClosureAtom
	{
		/// <summary>
		/// The environment given here is the one apply later extends with the frame that binds the
		/// argument.
		/// </summary>
		public MSFlexGridLib_OLEDropConstants(Environment env):base(env)
		{
		}
		public override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			// lenv is still null when passed to bindArguments, which does not read its env
			// parameter.
			Environment lenv = default(Environment);
			
			Flowable tuple = bindArguments(args, lenv, globals);
			// Any argument count other than one yields the empty stream, so apply throws instead
			// of building the pairs.
			if (tuple == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			// Every later lookup resolves against the captured environment extended by the frame
			// that binds x.
			lenv = env.adjoin((Frame) tuple.getHead());
			Flowable extend = lenv.lookupVariable(Symbols.extendSymbol);
			// The first call builds the two-element list and stores it in the static field, and
			// later calls find it non-null and reuse it.
			Compound fieldsSegment = xxxxx.m738;
			if (fieldsSegment == null)
			{
				fieldsSegment = new Compound(xxxxx.z141, new Compound(xxxxx.z1737, Compound.nil));
				xxxxx.m738 = fieldsSegment;
			}
			Flowable fieldsPair = lenv.lookupVariable(Symbols.epairSymbol).apply(fieldsSegment, null, globals);
			Compound typeSegment = xxxxx.m740;
			if (typeSegment == null)
			{
				typeSegment = new Compound(xxxxx.m46, Compound.nil);
				xxxxx.m740 = typeSegment;
			}
			// crossCons onto Compound.nil makes the two-element list (xxxxx.m44, &type result),
			// which epair turns into the type pair.
			Flowable typePair = lenv.lookupVariable(Symbols.epairSymbol).apply(xxxxx.m44.crossCons(lenv.lookupVariable(Symbols.typeSymbol).apply(typeSegment, null, globals).crossCons(Compound.nil)), null, globals);
			Compound constructorSegment = xxxxx.m742;
			if (constructorSegment == null)
			{
				constructorSegment = new Compound(xxxxx.z1737, Compound.nil);
				xxxxx.m742 = constructorSegment;
			}
			// The nested crossCons calls build the list (fieldsPair, typePair, constructor pair),
			// ending in Compound.nil, and extend's result is returned unchanged.
			return extend.apply(fieldsPair.crossCons(typePair.crossCons(lenv.lookupVariable(Symbols.epairSymbol).apply(xxxxx.m48.crossCons(lenv.lookupVariable(Symbols.constructorSymbol).apply(constructorSegment, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Accepts only a one-element argument list: (a) binds x to a, while () or (a b) return
		/// theEmptyStream. apply then takes the frame back out through getHead.
		/// </summary>
		public Flowable bindArguments(Compound exp, Environment env, Globals globals)
		{
			Frame augment = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				augment = augment.addBinding(new Binding(Symbols.xSymbol, exp.car));
				return augment;
			}
			return KStream.theEmptyStream;
		}
	}
}

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjc_PMFEspqDpotubout_drarovel
{
	[Serializable()]
	public class Symbols
	{
		/// <summary>
		/// The symbols are interned once, when the class is first used, and are shared by the
		/// closures in this namespace.
		/// </summary>
		public static SymbolAtom callxoperatorSymbol = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom constructorSymbol = SymbolTable.getSymbol(":constructor");
		public static SymbolAtom originalStructureSymbol = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom functorSymbol = SymbolTable.getSymbol("functor");
		public static SymbolAtom restSymbol = SymbolTable.getSymbol("rest");
		public static SymbolAtom mapSegmentSymbol = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom typeSymbol = SymbolTable.getSymbol("&type");
		public static SymbolAtom newRestSymbol = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom epairSymbol = SymbolTable.getSymbol("epair");
		public static SymbolAtom idSymbol = SymbolTable.getSymbol(":id");
		public static SymbolAtom extendSymbol = SymbolTable.getSymbol("extend");
		public static SymbolAtom xSymbol = SymbolTable.getSymbol("x");
		public static SymbolAtom segmentSymbol = SymbolTable.getSymbol("segment");
		public static SymbolAtom evalSymbol = SymbolTable.getSymbol("eval");
		public static SymbolAtom resultSymbol = SymbolTable.getSymbol("result");
		public static SymbolAtom evalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
		public static SymbolAtom deffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
	}
}
