/*
 * Builds the AmpDblValue type constructor, which registers itself under VbExpression in the
 * environment it is created with. execbody installs GetStr and ToRes as AmpDblValueClosure ids 0
 * and 1, but only while the environment is not yet initialized. On every run, execbody sets Type
 * to the result of applying AmpDouble with no arguments.
 */
namespace Zenletia.VBUpgrade.Rules
{
	using Zenletia.VBUpgrade;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	
	using Zenletia.Kablok.Runtime.utils;

    [System.Serializable]
	public class AmpDblValueConstructor:TypeConstructor
	{
		public static Flowable defineconstructor(SymbolAtom functor,Environment env, Globals globals)
		{
			return  env.defineVariable(functor,new AmpDblValueConstructor(env, globals));
		}
		
		
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized() )
			{
				env.defineMethod(CommonSymbols.GetStr, new AmpDblValueClosure(0, env, globals));
				env.defineMethod(CommonSymbols.ToRes, new AmpDblValueClosure(1, env, globals));
			}
			env.defineVariable(CommonSymbols.Type, env.lookupVariable(CommonSymbols.AmpDouble).apply(Compound.nil, null, globals));
		}
		
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			// Matches only a one-element list: (x) gives a frame with StrValue bound to x, while
			// an empty or longer list yields the empty stream.
			if (!( (object.ReferenceEquals(exp, Compound.nil)) || (!object.ReferenceEquals(exp.cdr, Compound.nil)) ))
			{
				result = result.addBinding(new Binding(CommonSymbols.StrValue, exp.car));
				return result;
			}
			
			return KStream.theEmptyStream;
		}
		
		public AmpDblValueConstructor(Environment e, Globals g) : base(CommonSymbols.AmpDblValue)
		{
			env = e; globals = g; type = CommonSymbols.VbExpression;
			e.defineVariable(CommonSymbols.VbExpression, this);
		}
	}
}
