/*
 * A closure that takes exactly one argument, binds it to x in a new frame, and adds that frame to
 * the environment it was created with. It then looks up extend and epair in that environment. It
 * applies epair to the list (CLASSNOTSUPPORTED SSDesignerWidgetsTabs.SSNotebook), combines the
 * result with the empty list through crossCons, and returns extend applied to that. The list is
 * built once and stored in MapCache.CachedFrameArgs.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_TTOpufcppl_drarovel;

namespace Zenletia.VBUpgrade.Maps
{
	[System.Serializable]
	public class SSDesignerWidgetsTabs_SSNotebook : ClosureAtom
	{
		public SSDesignerWidgetsTabs_SSNotebook(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment environment = null;
			Flowable frame = CreateArgumentFrame(args, environment, globals);
			// The empty stream from CreateArgumentFrame means the argument list did not hold
			// exactly one element, so no frame exists to adjoin and the call fails here.
			if (object.ReferenceEquals(frame, KStream.theEmptyStream))
			{
				throw new System.Exception("Map out the language");
			}
			environment = env.adjoin((Frame)(object)frame.getHead());
			Flowable extend = environment.lookupVariable(SymbolNames.ExtendSymbol);
			Flowable epair = environment.lookupVariable(SymbolNames.EpairSymbol);
			Compound notSupported;
			// The list is built on the first call only; because the field is static, every
			// instance and every later call reuses that same Compound.
			if (MapCache.CachedFrameArgs != null)
			{
				notSupported = MapCache.CachedFrameArgs;
			}
			else
			{
				notSupported = new Compound((Sexp)MapCache.ClassNotSupportedText, new Compound((Sexp)MapCache.ControlClassName, (Compound)Compound.nil));
				MapCache.CachedFrameArgs = notSupported;
			}
			return extend.apply(epair.apply(notSupported, (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}

		public Flowable CreateArgumentFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Only a one-element list passes: nil (no arguments) fails the first test and a
			// non-nil cdr (two or more) fails the second. For example, (foo) binds x to foo, while
			// (foo bar) returns the empty stream.
			if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolNames.XSymbol, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
	}
}
