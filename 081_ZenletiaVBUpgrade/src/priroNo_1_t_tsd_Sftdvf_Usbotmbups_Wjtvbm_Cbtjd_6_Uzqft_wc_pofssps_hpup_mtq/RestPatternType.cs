/*
 * Defines a type constructor that matches any non-empty list, binding its head and its rest, and
 * installs AppendClosure bodies 0 and 1 as its methods. match binds the head, then
 * BuildRestBinding wraps the remainder in a SegmentAtom. AppendClosure body 1 reads these same two
 * names. The constructor binds Symbols.m91512 to the instance, the same name SingleElementType's
 * constructor uses.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq
{
	[Serializable()]
	public class RestPatternType : TypeConstructor
	{
		public static Flowable InstallRestPatternType(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new RestPatternType(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			if ( !env.IsInitialized() )
			{
				env.defineMethod(Symbols.m91474, new AppendClosure(0, env, globals));
				env.defineMethod(Symbols.m91478, new AppendClosure(1, env, globals));
			}
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Example: for (a b c) the frame binds z191563 to a and m91562 to a segment over (b
			// c). For (a) the segment is over nil. For () nothing matches and the empty stream is
			// returned.
			if ( exp != Compound.nil )
			{
				cframe = cframe.addBinding(new Binding(Symbols.z191563, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BuildRestBinding(exp, exp, cframe, env, globals);
		}
		public Flowable BuildRestBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.m91562, new SegmentAtom(exp, Compound.nil)));
		}
		public RestPatternType(Environment e, Globals g): base(Symbols.m91570)
		{
			env = e;
			globals = g;
			type = Symbols.m91512;
			e.defineVariable(Symbols.m91512, this);
		}
	}
}
