/*
 * Applies a multi-body closure by dispatching on closureid to one of five body methods, each run
 * in the closure's environment extended with a frame built from the arguments. When no frame fits,
 * the expression itself decides the result: an empty stream, the symbol unchanged, or an
 * exception. getcopy rebinds the same body id to another environment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq
{
	public partial class StreamClosure : ClosureAtom
	{
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable f = null;
			// Cases 1 and 2 accept only an empty argument list and bind nothing through
			// PairFrame.nil, while cases 0, 3 and 4 build their frame from args.
			switch (closureid)
			{
				case 4:
					f = BuildSecondArgFrame(args, env, globals);
					if (f != KStream.theEmptyStream)
					{
						// Only the head frame of the returned stream is adjoined, so later frames
						// are not used here.
						result = ApplyAppendedArguments(env.adjoin((Frame)f.getHead()), globals);
					}
					break;
				case 2:
					if (args == Compound.nil)
					{
						f = PairFrame.nil;
						result = EvalCallForm(env.adjoin((Frame)f.getHead()), globals);
					}
					else
					{
						f = KStream.theEmptyStream;
					}
					break;
				case 1:
					if (args == Compound.nil)
					{
						f = PairFrame.nil;
						result = getNewId(env.adjoin((Frame)f.getHead()), globals);
					}
					else
					{
						f = KStream.theEmptyStream;
					}
					break;
				case 3:
					f = BuildFirstArgFrame(args, env, globals);
					if (f != KStream.theEmptyStream)
					{
						result = Run(env.adjoin((Frame)f.getHead()), globals);
					}
					break;
				case 0:
					f = BuildSingleFrame(args, env, globals);
					if (f != KStream.theEmptyStream)
					{
						result = EvalProgram(env.adjoin((Frame)f.getHead()), globals);
					}
					break;
			}
			// The empty stream signals an argument mismatch; for example, case 1 called with one
			// argument ends here and returns exp if it is a symbol.
			if (f == KStream.theEmptyStream)
			{
				if (exp == LispSymbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else 
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			ClosureAtom result;
			// The copy keeps closureid but takes the given environment.
			result = new StreamClosure(closureid, env, null);
			return result;
		}
	}
}
