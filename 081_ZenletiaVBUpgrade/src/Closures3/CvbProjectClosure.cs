/*
 * Gives the CvbProject type three methods through one closure class whose integer id picks the
 * behaviour. NativeGroup20 is the type constructor: building it registers it under CvbProject, and
 * its match binds PThis to the single value being cast. Its execbody defines GetMapsTypeLibs,
 * GetVbUserControlIterator and GetRuntimeClass as CvbProjectClosure ids 0, 1 and 2. When one of
 * these is applied, it checks the argument list, adjoins a frame to its env, and forwards to the
 * matching CvbProject* function with PThis as the first argument.
 */
namespace Zenletia.VBUpgrade.Closures3
{

	/// <summary>
	/// The closureid given at construction chooses which switch case apply runs; the env passed to
	/// the base constructor is the one each call extends.
	/// </summary>
	[System.Serializable]
	public class CvbProjectClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored, which is why getcopy can pass null.
		/// </summary>
		public CvbProjectClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Accepts exactly one argument. For example, (X) gives a frame binding StrClassName to X,
		/// while () or (X Y) gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchingGetRuntimeClass(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.StrClassName, exp.car));
			return bindings;
		}
		/// <summary>
		/// Builds the list (this className) from the PThis and StrClassName bindings and applies
		/// CvbProjectGetRuntimeClass to it. PThis must resolve through env, which is the binding
		/// NativeGroup20.match produces.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable analysisGetRuntimeClass(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CvbProjectGetRuntimeClass).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.StrClassName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Same forwarding pattern with the one-element list (this).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable analysisGetVbUserControlIterator(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CvbProjectGetVbUserControlIterator).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable analysisGetMapsTypeLibs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CvbProjectGetMapsTypeLibs).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Keeps the id and rebinds to the new env, so the copy runs the same case in a different
		/// environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new CvbProjectClosure(closureid, env, null);
		}
		/// <summary>
		/// Each case leaves rest as either a frame or theEmptyStream. An empty match falls through
		/// to the check after the switch instead of returning directly.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retValue = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rest = null;
			switch(closureid)
			{
				// Takes no arguments: any argument at all makes rest empty. Otherwise the head of
				// PairFrame.nil, which has no bindings added, is adjoined to env before
				// forwarding.
				case 0: 
					if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						rest = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						retValue = analysisGetMapsTypeLibs(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)rest.getHead()), globals);
					}
					else
					{
						rest = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 1: 
					if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						rest = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						retValue = analysisGetVbUserControlIterator(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)rest.getHead()), globals);
					}
					else
					{
						rest = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Only case whose match adds a binding: StrClassName is visible to
				// analysisGetRuntimeClass through the adjoined frame.
				case 2: 
					rest = matchingGetRuntimeClass(args, env, globals);
					if(rest != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						retValue = analysisGetRuntimeClass(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)rest.getHead()), globals);
					}
					break;
				// An id outside 0–2 leaves rest and retValue null, so apply returns null without
				// reaching the fallback below.
				default: 
					break;
			}
			// When the arguments did not match, the result depends on exp. CallXOperator yields an
			// empty stream, any other SymbolAtom is returned unchanged, and anything else throws
			// OutOfTheLanguageException.
			if(rest == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if(exp == SymbolCatalog.CallXOperator)
				{
					retValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					retValue = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return retValue;
		}
	}
	/// <summary>
	/// Type constructor whose functor is CastToCvbProject and whose type is CvbProject.
	/// </summary>
	[System.Serializable]
	public class NativeGroup20 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Creating the instance also defines CvbProject in env through the constructor, so this
		/// one call leaves both functor and CvbProject bound to the same object.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable define_rules(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new NativeGroup20(env, globals));
		}
		/// <summary>
		/// Defines the three methods only while env reports it is not initialized; on an
		/// initialized env it does nothing, so existing method definitions stay in place.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(env.IsInitialized()))
			{
				env.defineMethod(SymbolCatalog.GetMapsTypeLibs, new CvbProjectClosure(0, env, globals));
				env.defineMethod(SymbolCatalog.GetVbUserControlIterator, new CvbProjectClosure(1, env, globals));
				env.defineMethod(SymbolCatalog.GetRuntimeClass, new CvbProjectClosure(2, env, globals));
			}
		}
		/// <summary>
		/// Casting needs exactly one value. For example, (p) gives a frame with PThis bound to p,
		/// and () or (p q) gives theEmptyStream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				frame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PThis, exp.car)));
				return frame;
			}
		}
		/// <summary>
		/// Stores env and globals on the base fields and registers this instance under CvbProject
		/// in e before anything else can look it up.
		/// </summary>
		public NativeGroup20(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(SymbolCatalog.CastToCvbProject)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.CvbProject;
			e.defineVariable(SymbolCatalog.CvbProject, this);
		}
	}
}
