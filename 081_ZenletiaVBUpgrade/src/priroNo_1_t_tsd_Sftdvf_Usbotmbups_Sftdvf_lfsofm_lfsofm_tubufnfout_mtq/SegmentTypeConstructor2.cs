/*
 * Defines the RStatement type constructor for a try form: a statement followed by exactly one
 * Catches form whose items must all be RCatchStatement. match binds the first element to
 * TryStatement, then MatchCatches checks the functor and MatchSegment walks the catch items,
 * binding CatchGroup to a SegmentAtom over them. When an item check yields more than one frame,
 * the rest of the walk resumes per frame through flatmap, which calls back into call with label 0.
 * execbody installs an AppendClosure3 as ResTo, which builds the result from these bindings.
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
	public class SegmentTypeConstructor2:TypeConstructor
	{
		public static Flowable Define(SymbolAtom functor,Environment env,Globals globals)
		{
			var InlineAssignHelper = env.defineVariable(functor,(Flowable)new SegmentTypeConstructor2(env,globals));
			return InlineAssignHelper;
		}
		public override void execbody(Environment env,Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(ParserSymbols.ResTo,(Flowable)new AppendClosure3(0,env,globals));
			}
		}
		public override Flowable match(Compound exp,Environment env,Globals globals)
		{
			Frame cframe=PairFrame.nil;
			if ((object)exp == (object)Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			if (!AMHelper.isType(ParserSymbols.RStatement,exp.car,env,globals))
			{
				return KStream.theEmptyStream;
			}
			cframe=(Frame)cframe.addBinding(new Binding(ParserSymbols.TryStatement,(Flowable)exp.car));
			exp=exp.cdr;
			// Continues only when exactly one element follows the statement. (s (catches ...))
			// passes, while (s) and (s c1 c2) give the empty stream.
			if (!((object)exp == (object)Compound.nil || !((object)exp.cdr == (object)Compound.nil)))
			{
				return MatchCatches(exp.car,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchCatches(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// A null result means exp is not accepted as a Catches form, and the match gives the
			// empty stream. Otherwise the functor is dropped and its cdr is matched as the catch
			// list.
			exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)ParserSymbols.Catches);
			if ((object)exp == null)
			{
				return KStream.theEmptyStream;
			}
			return MatchCatchList(((Compound)exp).cdr, cframe, env, globals);
		}
		public Flowable MatchCatchList(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable returnResult=null;
			returnResult=(Flowable)MatchSegment(exp,exp,cframe,env,globals);
			return returnResult;
		}
		public Flowable MatchSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Flowable streams=null;
			Frame ocframe=cframe;
			{
				SegmentAtom InlineAssignHelper;
				InlineAssignHelper=new SegmentAtom(iseg,exp);
				// CatchGroup is bound in cframe once, up front, and setEnd moves the end of its
				// segment after each accepted item.
				cframe=(Frame)cframe.addBinding(new Binding(ParserSymbols.CatchGroup,(Flowable)InlineAssignHelper));
				while (exp != Compound.nil)
				{
					streams=MatchCatchItem(exp.car,ocframe,env,globals);
					if (streams == KStream.theEmptyStream)
					{
						// The first item that is not an RCatchStatement stops the walk. Since exp
						// is not nil at that point, MatchEnd fails, so every item must match for
						// the form to match.
						return MatchEnd(exp,cframe,env,globals);
					}
					exp=exp.cdr;
					if (streams.isSingletonStream())
					{
						ocframe=(Frame)streams.getHead();
					}
					else
					{
						// When there is more than one frame, each one is fed back through call
						// with label 0 and the remaining list. MatchSegment then restarts with
						// that frame as cframe and iseg unchanged.
						return (Flowable)(streams.flatmap((InternalFunction)new GenericInternalFunction(this,0,new object[]{exp,iseg,env,globals})));
					}
					InlineAssignHelper.setEnd(exp);
				}
			}
			return MatchEnd(exp,cframe,env,globals);
		}
		public Flowable MatchCatchItem(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!AMHelper.isType(ParserSymbols.RCatchStatement,exp,env,globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchEnd(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// call is the resumption point used by flatmap. state holds exp, iseg, env and globals in
		/// that order, and arg is the frame to continue from.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg)
		{
			Flowable returnResult=null;
			switch ((int)label)
			{
				case 0:
				returnResult=MatchSegment((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			}
			return returnResult;
		}
		public SegmentTypeConstructor2(Environment e,Globals g)
			:base(ParserSymbols.Try)
		{
			env=e;
			globals=g;
			type=ParserSymbols.RStatement;
			e.defineVariable(ParserSymbols.RStatement,(Flowable)this);
		}
	}
}
