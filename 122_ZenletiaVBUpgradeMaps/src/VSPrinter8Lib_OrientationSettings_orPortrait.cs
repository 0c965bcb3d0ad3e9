/*
 * Maps the portrait orientation member. After the same exactly-one-argument check the other
 * setting closures use, it applies the function bound to IdKeyword. The argument is a one-element
 * list holding PortraitOrientationName. That list is built on the first call and cached in
 * PrintSettingLiterals.PortraitOrientationArgs.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Exceptions = System.Exception;
using System;

namespace Zenletia.VBUpgrade.Maps
{
	
	[Serializable()]
	public class VSPrinter8Lib_OrientationSettings_orPortrait : ClosureAtom
	{
		
		public VSPrinter8Lib_OrientationSettings_orPortrait(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
				base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			Flowable retv = CheckSingleArgument(args, env, globals);
			// An empty stream means the call had zero arguments or more than one.
			if (retv == KStream.theEmptyStream)
			{
				throw new Exceptions("Map out the language");
			}
			else
			{
				// Only an empty frame is adjoined; the passed argument is checked for count but
				// never read.
				env = this.env.adjoin((Frame) retv.getHead());
			}
			// The result depends only on the IdKeyword binding in the captured environment, not on
			// the argument given.
			return env.lookupVariable(Zenletia.VBUpgrade.Maps.PrintSettingNames.SymbolKeys.IdKeyword).
				apply(Zenletia.VBUpgrade.Maps.PrintSettingNames.PrintSettingLiterals.PortraitOrientationArgs 
					?? (Zenletia.VBUpgrade.Maps.PrintSettingNames.PrintSettingLiterals.PortraitOrientationArgs = new Compound(Zenletia.VBUpgrade.Maps.PrintSettingNames.PrintSettingLiterals.PortraitOrientationName, Compound.nil))
					,null,globals);
		}
		/// <summary>
		/// For (x) the cdr is nil, so the empty PairFrame.nil is returned; () or (x y) falls to the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame result = PairFrame.nil;
			if (!(exp == Compound.nil ||
				exp.cdr != Compound.nil))
			{
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
