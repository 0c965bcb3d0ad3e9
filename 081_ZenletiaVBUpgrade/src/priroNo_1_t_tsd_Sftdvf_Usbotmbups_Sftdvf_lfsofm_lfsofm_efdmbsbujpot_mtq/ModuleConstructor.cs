/*
 * Defines a type constructor that, when created, binds itself under RConstructorType in the given
 * environment. DefineModuleInstance also binds a new instance under a chosen functor. match takes
 * a first argument of type RLiteral, binding it as UserType, and binds all remaining arguments as
 * one segment under Assigns. execbody installs the DefinitionClosure and ForceSolutionsClosure
 * methods in an environment that is not yet initialized. It then, on every run, sets initial
 * values for CutNamespace, IsAStruct and OriginalType.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{
	[System.Serializable]
	public class ModuleConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Flowable DefineModuleInstance(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Environment env, Globals globals)
		{
			Flowable retValue = null;
			retValue = env.defineVariable(functor, new ModuleConstructor(env, globals));
			return retValue;
		}
		
		public override void  execbody(Environment env, Globals globals)
		{
			// Methods are installed only once per environment, but the three variable definitions
			// below run on every execbody call.
			if (!env.IsInitialized())
			{
				env.defineMethod(ParserSymbols.SetCutNamespace, new DefinitionClosure(0, env, globals));
				env.defineMethod(ParserSymbols.SetIsAStruct, new DefinitionClosure(1, env, globals));
				env.defineMethod(ParserSymbols.GetAccessor, new DefinitionClosure(2, env, globals));
				env.defineMethod(ParserSymbols.SetOriginalType, new DefinitionClosure(3, env, globals));
				env.defineMethod(ParserSymbols.Clone, new ForceSolutionsClosure(0, env, globals));
				env.defineMethod(ParserSymbols.ResTo, new ForceSolutionsClosure(1, env, globals));
			}
			// Looks up the current CutNamespace callable, applies it to (TRUE, value of UserType),
			// and defines the result under the same name, so CutNamespace must already resolve to
			// something callable here.
			env.defineVariable(ParserSymbols.CutNamespace, env.lookupVariable(ParserSymbols.CutNamespace).apply(Globals.TRUE.crossCons(env.lookupVariable(ParserSymbols.UserType).crossCons(Compound.nil)), null, globals));
			env.defineVariable(ParserSymbols.IsAStruct, Globals.FALSE);
			env.defineVariable(ParserSymbols.OriginalType, Compound.nil);
		}
		
		/// <summary>
		/// Example: (lit a b) with lit of type RLiteral gives {UserType: lit, Assigns: segment (a
		/// b)}; () or a non-RLiteral head gives the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil)
			{
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.RLiteral, exp.car, env, globals))
				{
					frame = frame.addBinding(new Binding(ParserSymbols.UserType, exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				// The tail may be nil, so (lit) still matches with an empty Assigns segment.
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return AddSegmentBinding(exp, exp, frame, env, globals);
		}
		
		/// <summary>
		/// Wraps the whole tail in a SegmentAtom ending at nil and returns the extended frame.
		/// </summary>
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Assigns, new SegmentAtom(exp, Compound.nil)));
		}
		
		public ModuleConstructor(Environment e, Globals g):base(ParserSymbols.Constructor)
		{
			env = e;
			globals = g;
			type = ParserSymbols.RConstructorType;
			e.defineVariable(ParserSymbols.RConstructorType, this);
		}
	}
}
