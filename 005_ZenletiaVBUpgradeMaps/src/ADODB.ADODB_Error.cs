/*
 * Turns a call with exactly one argument into a map built from three pair entries for the Kablok
 * evaluator. apply gets a frame binding that argument from BuildArgumentFrame and adjoins it to
 * the closure's environment. It then looks up the make-map, pair, inheritance-list and
 * type-map-list callables there and feeds them argument lists kept in static AdoSqlMappings
 * fields, which every instance shares.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
	[Serializable()]
	public class ADODB_Error
		: ClosureAtom
	{
		public ADODB_Error(Environment env)
			: base(env)
		{
		}
		/// <summary>
		/// The three entries go to the map builder in this order: the ActiveX-to-intrinsic pair,
		/// the inheritance pair, then the type-maps pair.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnvironment = null;
			Flowable args2 = BuildArgumentFrame(args, newEnvironment, globals);
			// BuildArgumentFrame signals a wrong argument count with the empty stream instead of a
			// frame, so a call with zero, two or more arguments stops here with an exception.
			if (args2 == KStream.theEmptyStream) { throw new Exception("Map out the language"); }
			newEnvironment = env.adjoin((Frame)(args2).getHead());
			Flowable mapBuilder = newEnvironment.lookupVariable(ReservedSymbols.MakeMapSymbol);
			Flowable activeXPair = newEnvironment.lookupVariable(ReservedSymbols.PairSymbol);
			// The static slot is null only until the first call from any instance; later calls
			// skip the build and reuse the same list.
			if (AdoSqlMappings.ActiveXToIntrinsicArgs == null)
			{
				AdoSqlMappings.ActiveXToIntrinsicArgs = new Compound((Sexp)AdoSqlMappings.ActiveXToIntrinsicKey, new Compound((Sexp)AdoSqlMappings.SqlErrorTypeName, (Compound)Compound.nil));
			}
			Flowable activeXEntry = activeXPair.apply(AdoSqlMappings.ActiveXToIntrinsicArgs, null, globals);
			Flowable inheritancePair = newEnvironment.lookupVariable(ReservedSymbols.PairSymbol);
			StringAtom inheritanceKey = AdoSqlMappings.InheritanceKey;
			Flowable inheritanceList = newEnvironment.lookupVariable(ReservedSymbols.InheritanceListSymbol);
			if (AdoSqlMappings.InheritanceArgs == null)
			{
				AdoSqlMappings.InheritanceArgs = new Compound((Sexp)AdoSqlMappings.VbControlExtenderIntrinsicName, (Compound)Compound.nil);
			}
			// Pair receives the inheritance key followed by a one-element list holding what the
			// inheritance-list callable returns for the VB control extender name.
			Flowable inheritanceEntry = inheritancePair.apply(((Sexp)inheritanceKey).crossCons(inheritanceList.apply(AdoSqlMappings.InheritanceArgs, null, globals).crossCons((Flowable)Compound.nil)), null, globals);
			Flowable typeMapsPair = newEnvironment.lookupVariable(ReservedSymbols.PairSymbol);
			StringAtom typeMapsKey = AdoSqlMappings.TypeMapsKey;
			Flowable typeMapsList = newEnvironment.lookupVariable(ReservedSymbols.TypeMapListSymbol);
			if (AdoSqlMappings.TypeMapsArgs == null)
			{
				AdoSqlMappings.TypeMapsArgs = new Compound((Sexp)AdoSqlMappings.SqlErrorTypeName, (Compound)Compound.nil);
			}
			return mapBuilder.apply(activeXEntry.crossCons(inheritanceEntry.crossCons(typeMapsPair.apply(((Sexp)typeMapsKey).crossCons(typeMapsList.apply(AdoSqlMappings.TypeMapsArgs, null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil))), null, globals);
		}
		public Flowable BuildArgumentFrame(Compound exp, Environment env, Globals globals)
		{
			Frame newFrame = PairFrame.nil;
			// Example: a one-item list passes, while nil fails and so does a two-item list,
			// because its cdr is not nil.
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
			{
				{
					return KStream.theEmptyStream;
				}
			}
			newFrame = newFrame.addBinding(new Binding(ReservedSymbols.ErrorSymbol, ((Flowable)(exp).car)));
			return newFrame;
		}

	}//end of class ADODB_Error
}//end of namespace Zenletia.VBUpgrade.Maps
