/*
 * Implements a closure object whose behaviour is picked by the id given at construction. apply
 * matches the argument list for that id and runs the corresponding collecting, element or flush
 * step of this class. call resumes the multi-step matchers at the numbered labels they hand to
 * GenericInternalFunction and GenericPromise. Copies keep the id and take the new environment.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfhjpo_Dpef_Tfdujpo_mtq
{
	[Serializable]
	public partial class ConstantListFlowable : ClosureAtom
	{
		/// <summary>
		/// Labels 7, 5 and 2 continue a segment match past a leading attribute-list marker,
		/// rebuilding the tail's flag list as TRUE followed by the arguments after the marker.
		/// Labels 6, 4 and 1 bind the rest. Labels 3 and 0 run the delayed friend alternative,
		/// using the frame saved in state rather than arg.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 7:
					result = MatchVariableListTail(new Compound(Globals.TRUE, ((Compound) state[0]).cdr), (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 6:
					result = MatchVariableListRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 5:
					result = MatchEnumTail(new Compound(Globals.TRUE, ((Compound) state[0]).cdr), (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 4:
					result = MatchEnumRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 3:
					result = MatchEnumFriendElement((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 2:
					result = MatchStructureTail(new Compound(Globals.TRUE, ((Compound) state[0]).cdr), (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1:
					result = MatchStructureRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 0:
					result = MatchStructureFriendElement((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Chosen at construction and read by apply: 0 and 2 collect types or variable lists, 1 and
		/// 3 handle one element, and 4 flushes the current code.
		/// </summary>
		public int closureid = 0;
		public ConstantListFlowable(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable b = null;
			Flowable c = null;
			bool d;
			switch (closureid)
			{
				case 3:
					c = MatchVariableElementArgs(args, env, globals);
					d = (object) c == (object) KStream.theEmptyStream;
					if (!d)
					{
						b = ProcessVariableElement(env.adjoin((Frame) c.getHead()), globals);
					}
					break;
				case 1:
					c = MatchTypeElementArgs(args, env, globals);
					d = (object) c == (object) KStream.theEmptyStream;
					if (!d)
					{
						b = ProcessTypeElement(env.adjoin((Frame) c.getHead()), globals);
					}
					break;
				// Id 4 takes no arguments. Any argument makes c the empty stream, so the fallback
				// below runs.
				case 4:
					d = !((object) args == (object) Compound.nil);
					if (!d)
					{
						c = PairFrame.nil;
						b = FlushCurrentCode(env.adjoin((Frame) c.getHead()), globals);
					}
					else
					{
						c = KStream.theEmptyStream;
					}
					break;
				case 2:
					c = MatchVariableListsArgs(args, env, globals);
					d = (object) c == (object) KStream.theEmptyStream;
					if (!d)
					{
						b = CollectVariableLists(env.adjoin((Frame) c.getHead()), globals);
					}
					break;
				case 0:
					c = MatchTypeListsArgs(args, env, globals);
					d = (object) c == (object) KStream.theEmptyStream;
					if (!d)
					{
						b = CollectTypes(env.adjoin((Frame) c.getHead()), globals);
					}
					break;
			}
			// Reached after any argument mismatch. The empty stream is returned when exp is the
			// call-x operator symbol, and exp itself when it is some other symbol.
			// OutOfTheLanguageException is thrown for anything else, including null.
			d = !((object) c == (object) KStream.theEmptyStream);
			if (!d)
			{
				d = !((object) exp == (object) UpgradeSymbols.CallXOperatorSymbol);
				if (!d)
				{
					b = KStream.theEmptyStream;
				}
				else
				{
					d = !(exp is SymbolAtom);
					if (!d)
					{
						b = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return b;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// globals is passed as null, and the constructor does not use it.
			return new ConstantListFlowable(closureid, env, null);
		}
	}
}
