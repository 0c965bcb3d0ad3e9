/*
 * Implements a closure whose behaviour is picked by closureid. Ids 0 to 3 accept exactly one
 * argument and build an instance of a fixed type: an AxHost, a printer helper, a collection or a
 * math type. As in the other closures here, apply runs the id's Match method, adjoins the
 * resulting frame to the captured environment, and runs the paired Evaluate method. On a failed
 * match, apply falls back to the empty stream, the exp symbol, or an exception. Two evaluators
 * differ from the plain pattern. The collection case asks a switchable-feature manager which type
 * to build, and the printer helper case obtains its constructor from a helpers object instead of
 * the environment's constructor binding.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.Closures10 {
[System.Serializable]
public class DigitTerm16 : ClosureAtom {
		/// <summary>
		/// Matches only a one-element list (a) and binds XSymbol to a. An empty list or a longer
		/// list returns the empty stream.
		/// </summary>
		public Flowable MatchSystemMathPattern(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				frame = frame.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable) exp.car));
				return  frame;
			} else {
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies the environment's constructor to a cached one-element list holding the math type
		/// name, built on the first call.
		/// </summary>
		public Flowable EvaluateSystemMath(Environment env, Globals globals) {
			Flowable function = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound arguments = TypeNameAtoms.ReservedCompound69 ?? (TypeNameAtoms.ReservedCompound69 = new Compound((Sexp) TypeNameAtoms.SystemMathName, (Compound) Compound.nil));
			return  function.apply(arguments, (Flowable) null, globals);
		}
		public Flowable MatchCollectionPattern(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				frame = frame.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable) exp.car));
				return  frame;
			} else {
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Chooses between two types by asking the feature manager whether the collection-to-native
		/// feature is on.
		/// </summary>
		public Flowable EvaluateCollection(Environment env, Globals globals) {
			// the_sexecuting pairs IsFeatureOnSymbol with the feature manager to get a callable.
			// That callable is applied to a one-element list of the feature value, built by
			// crossCons onto nil. Any head other than Globals.FALSE counts as on, so a null or
			// non-boolean head also takes this branch.
			if (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.IsFeatureOnSymbol, env.lookupVariable(SymbolRegistry.SwitchableFeatureManager)).apply(env.lookupVariable(SymbolRegistry.CollectionToNativeFeature).crossCons((Flowable) Compound.nil), (Flowable) null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				Flowable function = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
				// Feature on: the constructor gets the ordered dictionary name, cached in
				// ReservedCompound70.
				Compound arguments = TypeNameAtoms.ReservedCompound70 ?? (TypeNameAtoms.ReservedCompound70 = new Compound((Sexp) TypeNameAtoms.OrderedDictionaryName, (Compound) Compound.nil));
				return  function.apply(arguments, (Flowable) null, globals);
			} else {
				// Feature off: the constructor gets the VB collection name, cached separately in
				// ReservedCompound71, so each branch keeps its own list.
				Flowable function = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
				Compound arguments = TypeNameAtoms.ReservedCompound71 ?? (TypeNameAtoms.ReservedCompound71 = new Compound((Sexp) TypeNameAtoms.VbCollectionName, (Compound) Compound.nil));
				return  function.apply(arguments, (Flowable) null, globals);
			}
		}
		public Flowable MatchPrinterHelperPattern(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				frame = frame.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable) exp.car));
				return  frame;
			} else {
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable EvaluatePrinterHelper(Environment env, Globals globals) {
			// The constructor here comes from applying ScConstructorSymbol to the helpers object
			// looked up in the environment, not from the ConstructorKeyword binding.
			Flowable function = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.ScConstructorSymbol, env.lookupVariable(SymbolRegistry.HelpersSymbol));
			Compound arguments = TypeNameAtoms.ReservedCompound72 ?? (TypeNameAtoms.ReservedCompound72 = new Compound((Sexp) TypeNameAtoms.PrinterHelperName, (Compound) Compound.nil));
			return  function.apply(arguments, (Flowable) null, globals);
		}
		public Flowable MatchAxHostPattern(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				frame = frame.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable) exp.car));
				return  frame;
			} else {
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateAxHost(Environment env, Globals globals) {
			Flowable function = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound arguments = TypeNameAtoms.ReservedCompound73 ?? (TypeNameAtoms.ReservedCompound73 = new Compound((Sexp) TypeNameAtoms.AxHostName, (Compound) Compound.nil));
			return  function.apply(arguments, (Flowable) null, globals);
		}
		/// <summary>
		/// Selects the case in apply; the constructor sets it and getcopy carries it over.
		/// </summary>
		public int closureid = 0;
		public DigitTerm16(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable match = null;
			bool test;
			// Any id other than 0 to 3 leaves match null, skips the fallback below, and returns
			// null.
			switch (closureid) {
				case 3: match = MatchSystemMathPattern(args,env,globals);
					test = match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!test ) {
						result = EvaluateSystemMath(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead()),globals);
					}
					break;
				case 2: match = MatchCollectionPattern(args,env,globals);
					test = match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!test ) {
						// EvaluateCollection needs the adjoined environment because it also looks
						// up the feature manager and the feature value there.
						result = EvaluateCollection(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead()),globals);
					}
					break;
				case 1: match = MatchPrinterHelperPattern(args,env,globals);
					test = match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!test ) {
						result = EvaluatePrinterHelper(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead()),globals);
					}
					break;
				case 0: match = MatchAxHostPattern(args,env,globals);
					test = match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!test ) {
						result = EvaluateAxHost(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead()),globals);
					}
					break;
			}
			// This is reached only when the pattern failed. CallXOperatorSymbol as exp yields the
			// empty stream, another SymbolAtom is returned as is, and any other value, including
			// null, throws.
			test = !( match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream );
			if (!test ) {
				test = !( exp == SymbolRegistry.CallXOperatorSymbol );
				if (!test ) {
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					test = !( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom );
					if (!test ) {
						result = exp;
					} else {
						 throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps the id and captures the new environment; globals is passed as null
			// and not used.
			return new DigitTerm16(closureid,env, null);
		}
};
}
