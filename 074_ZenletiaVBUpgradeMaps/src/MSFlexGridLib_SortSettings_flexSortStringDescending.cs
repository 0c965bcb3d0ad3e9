/*
 * A closure that takes exactly one argument and binds it to x in a frame added on top of its
 * captured environment. It then applies the function that MUtils.the_sexecuting returns for
 * sc+field-ref and the *helpers* value to the list ("SortSettings" "SortStringDescending"). Any
 * other argument count throws.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	[System.Serializable()]
	public class MSFlexGridLib_SortSettings_flexSortStringDescending:ClosureAtom
	{
		public MSFlexGridLib_SortSettings_flexSortStringDescending(Environment env)
            : base(env)
		{
		}

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			{
				Flowable ltuple_1 = MatchArguments(args,env,globals);
				if (ltuple_1 == KStream.theEmptyStream) {
					throw new System.Exception("Map out the language");
				}
				env = this.env.adjoin((Frame) ltuple_1.getHead());
			}
			{
				// The argument list is built on the first call and cached in
				// Constants.SortStringDescendingArgs, so later calls reuse that same Compound.
				return MUtils.the_sexecuting(SortSettingsLiterals.Symbols.ScFieldRef, env.lookupVariable(SortSettingsLiterals.Symbols.Helpers)).apply(SortSettingsLiterals.Constants.SortStringDescendingArgs != null?SortSettingsLiterals.Constants.SortStringDescendingArgs:(SortSettingsLiterals.Constants.SortStringDescendingArgs = new Compound(SortSettingsLiterals.Constants.SortSettings,new Compound(SortSettingsLiterals.Constants.SortStringDescending,(Compound) Compound.nil))),(Flowable)null,globals);
			}
		}

		public Flowable MatchArguments(Compound exp,Environment env,Globals globals)
		{
			Frame result = (Frame) PairFrame.nil;
			// A non-nil list with a nil tail has exactly one element; zero, two or more arguments
			// give the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				result = result.addBinding(new Binding(SortSettingsLiterals.Symbols.X,(Flowable) exp.car));
				return result;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
