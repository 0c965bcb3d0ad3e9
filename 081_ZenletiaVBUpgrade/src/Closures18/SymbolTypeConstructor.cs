/*
 * Registers a serializable type constructor in an evaluator environment, and fills an instance
 * environment with closure methods and starting variables. Create builds the constructor. The
 * constructor binds itself under MappingSymbols.MappingTable, and Create then also binds it under
 * the given functor. execbody installs the method table only while the environment reports it is
 * not initialized, then resets three state variables on every call. match accepts only the shared
 * empty list.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
namespace Zenletia.VBUpgrade.Closures18
{	
	[Serializable]
	public class SymbolTypeConstructor:TypeConstructor
	{
		/// <summary>
		/// Returns whatever defineVariable yields for the functor binding. The new instance is then
		/// reachable under both the functor and MappingTable.
		/// </summary>
		public static Flowable Create(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new SymbolTypeConstructor(env,globals));

        }
        public override void execbody(Environment env, Globals globals)
        {
            // This guard keeps a repeated execbody call from registering the methods again, while
            // the variable assignments after the block still run each time.
            if (!env.IsInitialized())
            {
                // Several symbols receive more than one closure here, for example MapDot five and
                // MapTypeStatic four. How repeated defineMethod calls on one symbol combine is
                // decided by the environment. Each closure gets an integer together with the same
                // env and globals.
                env.defineMethod(MappingSymbols.ResetMapDot, /*SymbolAtom*/
new QueryClosure( 0, env,globals));
env.defineMethod(MappingSymbols.SetInfoForLog, /*SymbolAtom*/
new QueryClosure( 1, env,globals));
env.defineMethod(MappingSymbols.SetInfoForLog, /*SymbolAtom*/
new QueryClosure( 4, env,globals));
env.defineMethod(MappingSymbols.SetInfoForLog, /*SymbolAtom*/
new InfoForLogClosure( 0, env,globals));
env.defineMethod(MappingSymbols.ResetInfoForLog, /*SymbolAtom*/
new InfoForLogClosure( 1, env,globals));
env.defineMethod(MappingSymbols.SetInfoForLogSetType, /*SymbolAtom*/
new InfoForLogClosure( 2, env,globals));
env.defineMethod(MappingSymbols.SetInfoForLogSetObjectName, /*SymbolAtom*/
new InfoForLogClosure( 3, env,globals));
env.defineMethod(MappingSymbols.SetInfoForLogSetPme, /*SymbolAtom*/
new BindingClosure( 0, env,globals));
env.defineMethod(MappingSymbols.SetInfoForLogSetPmeType, /*SymbolAtom*/
new BindingClosure( 1, env,globals));
env.defineMethod(MappingSymbols.SetCurrentCompleteName, /*SymbolAtom*/
new BindingClosure( 2, env,globals));
env.defineMethod(MappingSymbols.ExtractDot, /*SymbolAtom*/
new BindingClosure( 3, env,globals));
env.defineMethod(MappingSymbols.ExtractDot, /*SymbolAtom*/
new DotClosure( 0, env,globals));
env.defineMethod(MappingSymbols.MapDot, /*SymbolAtom*/
new DotClosure( 1, env,globals));
env.defineMethod(MappingSymbols.MapDot, /*SymbolAtom*/
new DotClosure( 2, env,globals));
env.defineMethod(MappingSymbols.MapDot, /*SymbolAtom*/
new DotClosure( 3, env,globals));
env.defineMethod(MappingSymbols.MapDot, /*SymbolAtom*/
new MapIdClosure( 0, env,globals));
env.defineMethod(MappingSymbols.MapDot, /*SymbolAtom*/
new MapIdClosure( 1, env,globals));
env.defineMethod(MappingSymbols.MapId, /*SymbolAtom*/
new MapIdClosure( 2, env,globals));
env.defineMethod(MappingSymbols.Init, /*SymbolAtom*/
new MapIdClosure( 4, env,globals));
env.defineMethod(MappingSymbols.MapTypeStatic, /*SymbolAtom*/
new MapTypeClosure( 0, env,globals));
env.defineMethod(MappingSymbols.MapTypeStatic, /*SymbolAtom*/
new MapTypeClosure( 1, env,globals));
env.defineMethod(MappingSymbols.MapTypeStatic, /*SymbolAtom*/
new MapTypeClosure( 2, env,globals));
env.defineMethod(MappingSymbols.MapTypeStatic, /*SymbolAtom*/
new MapTypeClosure( 3, env,globals));
env.defineMethod(MappingSymbols.MapTypeSafe, /*SymbolAtom*/
new ConstructorClosure( 0, env,globals));
env.defineMethod(MappingSymbols.MapConstructor, /*SymbolAtom*/
new ConstructorClosure( 1, env,globals));
            }
// Looks up the value bound to Segment, applies it to the empty list with a null environment, and
// stores the result as a fresh InfoForLogStack.
env.defineVariable(MappingSymbols.InfoForLogStack, /*SymbolAtom*/
env.lookupVariable(MappingSymbols.Segment).apply(Compound.nil,null,globals));
env.defineVariable(MappingSymbols.DotInLoop, /*SymbolAtom*/
Globals.FALSE);
env.defineVariable(MappingSymbols.CurrentCompleteName, /*SymbolAtom*/
AtomTable.InitialCompleteName);

        }
		public override Flowable match(Compound exp,Environment env,Globals globals)
        {
			/*PairFrame*/
Frame emptyFrame = PairFrame.nil;
// The object casts force a reference comparison, so only the shared Compound.nil instance matches;
// any other compound, even an empty-looking one, falls through to the empty stream.
if((object)exp == (object)Compound.nil){
return (/*PairFrame*/
emptyFrame);
}

			return KStream.theEmptyStream;
		}
        /// <summary>
        /// Hands MappingTableArrow to the base and binds itself under MappingTable in e during
        /// construction, before Create adds the functor binding.
        /// </summary>
        public SymbolTypeConstructor(Environment e, Globals g) : base(MappingSymbols.MappingTableArrow)
            {
                env = e;globals=g;
                type = MappingSymbols.MappingTable;

                e.defineVariable(MappingSymbols.MappingTable, this);
            }

	}

}
