/*
 * Defines a type constructor for RCatchStatement that matches an optional leading RRescueException
 * followed by one RStatement. MatchOptionalException tries both readings, one that consumes the
 * exception and one that does not. MatchPair then checks what is left after it is tagged with TRUE
 * or FALSE, binding IsExcep to that tag. execbody installs a ConditionalClosure as ResTo, and that
 * closure reads IsExcep to decide whether CatchException is passed to Segment.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq
{
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;
	[System.Serializable]
	public class PairTypeConstructor2:TypeConstructor
	{
		public static Flowable Define(SymbolAtom functor,Environment env,Globals globals)
		{
			{
				var InlineAssignHelper = env.defineVariable(functor,(Flowable)new PairTypeConstructor2(env,globals));
				return InlineAssignHelper;
			}
		}
		public override void execbody(Environment env,Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(ParserSymbols.ResTo,(Flowable)new ConditionalClosure(0,env,globals));
			}
		}
		public override Flowable match(Compound exp,Environment env,Globals globals)
		{
			Frame cframe=PairFrame.nil;
			return MatchOptionalException(exp,cframe,env,globals);
		}
		public Flowable MatchOptionalException(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable streams=null;
			if (Compound.nil == exp)
			{
				// For an empty list the tagged form is (FALSE), which has length 1, so MatchPair
				// returns the empty stream.
				return MatchPair(new Compound((Sexp)Globals.FALSE,exp),cframe,env,globals);
			}
			streams = MatchException(exp.car,cframe,env,globals);
			if (streams != KStream.theEmptyStream)
			{
				// When the first element is an exception, both readings are kept. For (e s), the
				// reading (TRUE s) has CatchException bound and succeeds. It is interleaved with
				// (FALSE e s), which has length 3 and so fails in MatchPair.
				return MatchPair(new Compound((Sexp)Globals.TRUE,exp.cdr),(Frame)streams,env,globals).interleave((Forzable)(object)(MatchPair(new Compound((Sexp)Globals.FALSE,exp),cframe,env,globals)));
			}
			return MatchPair(new Compound((Sexp)Globals.FALSE,exp),cframe,env,globals);
		}
		public Flowable MatchException(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (AMHelper.isType(ParserSymbols.RRescueException,exp,env,globals))
			{
				cframe=cframe.addBinding(new Binding(ParserSymbols.CatchException,(Flowable)exp));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchPair(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Only a tag plus exactly one statement is accepted. The tag is bound to IsExcep
			// before the statement is checked, so a failed check discards that binding along with
			// the frame.
			if (exp.Length() == 2)
			{
				cframe=cframe.addBinding(new Binding(ParserSymbols.IsExcep,(Flowable)exp.car));
				exp=exp.cdr;
				if (AMHelper.isType(ParserSymbols.RStatement,exp.car,env,globals))
				{
					cframe=cframe.addBinding(new Binding(ParserSymbols.CatchStatement,(Flowable)exp.car));
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			return KStream.theEmptyStream;
		}
		public PairTypeConstructor2(Environment e,Globals g)
			:base(ParserSymbols.Catch)
		{
			env = e;
			globals = g;
			type = ParserSymbols.RCatchStatement;
			e.defineVariable(ParserSymbols.RCatchStatement,(Flowable)this);
		}
	}
}
