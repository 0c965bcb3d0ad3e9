/*
 * Implements the two methods PairTypeConstructor installs: id 0 returns a fixed symbol, and id 1
 * runs Evaluate over variables in its environment. Evaluate combines SecondElement into
 * ResultVariable and classifies that result's head by structural searches. Depending on the
 * outcome, it may replace the result before building the return value with FirstElement. Deferred
 * steps come back through call with labels 0 to 2. ActiveFlag stays TRUE from Evaluate's start
 * until just before its final build.
 */
using System;
using Zenletia.Kablok.Runtime;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq
{
	[Serializable]
	public class SolverClosure:ClosureAtom
	{
		/// <summary>
		/// Each statement is forced, so its changes to env are in place before the next one reads
		/// them. The final steps pass ResultVariable through CounterKey, clear ActiveFlag, and
		/// return BuildFunction of LookupFunction(FirstElement) and ResultVariable.
		/// </summary>
		public Flowable Evaluate(Environment env, Globals globals)
		{
			env.setVariable(SymbolCatalog.ActiveFlag,Globals.TRUE).forceAllSolutions();
			env.defineVariable(SymbolCatalog.ResultVariable,env.lookupVariable(SymbolCatalog.CombineFunction).apply(env.lookupVariable(SymbolCatalog.CreateFunction).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.SecondElement).crossCons(Compound.nil)),null,globals)).forceAllSolutions();
				// If neither search matches, the expression is FALSE and ResultVariable is kept.
				// If one matches and CheckFunction(SecondElement) is FALSE, ResultVariable is also
				// kept. Otherwise ResultVariable becomes ConvertFunction(SecondElement).
				var solutions=HasSolution(env,globals);
				((solutions.flatmap(new GenericInternalFunction(this,2,env,globals)).getHead()==Globals.FALSE)?(Globals.FALSE):((env.lookupVariable(SymbolCatalog.CheckFunction).apply(env.lookupVariable(SymbolCatalog.SecondElement).crossCons(Compound.nil),null,globals).getHead()==Globals.FALSE)?(Globals.TRUE):(env.setVariable(SymbolCatalog.ResultVariable,env.lookupVariable(SymbolCatalog.ConvertFunction).apply(env.lookupVariable(SymbolCatalog.SecondElement).crossCons(Compound.nil),null,globals))))).forceAllSolutions();
			env.setVariable(SymbolCatalog.ResultVariable,env.lookupVariable(SymbolCatalog.CounterKey).apply(env.lookupVariable(SymbolCatalog.ResultVariable).crossCons(Compound.nil),null,globals)).forceAllSolutions();
			env.setVariable(SymbolCatalog.ActiveFlag,Globals.FALSE).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.BuildFunction).apply(env.lookupVariable(SymbolCatalog.LookupFunction).apply(env.lookupVariable(SymbolCatalog.FirstElement).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.ResultVariable).crossCons(Compound.nil)),null,globals);
		}
		/// <summary>
		/// Returns TRUE exactly when WfeHelper finds ListFunctor as the functor of ResultVariable's
		/// head. SearchSolutions returns either a frame or the empty stream, and the frame is
		/// discarded.
		/// </summary>
		public Flowable HasSolution(Environment env, Globals globals)
		{
			Sexp forsearch=env.lookupVariable(SymbolCatalog.ResultVariable).getHead();
			Flowable possible=null;
			Frame cframe=PairFrame.nil;
			if((possible=this.SearchSolutions(forsearch,cframe,env,globals))!=KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				possible=PairFrame.nil;
				return Globals.FALSE;
			}    
		}
		public Flowable SearchSolutions(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ListFunctor))!=null)
			{
				return SearchFromCdr(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable SearchFromCdr(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindSegmentFrame(exp, exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds SegmentVariable to a segment spanning exp, the arguments after the functor.
		/// </summary>
		public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(SymbolCatalog.SegmentVariable,new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// This is the label 2 continuation: a symbolic value throws, and FALSE falls back to the
		/// negated search. Any other value is returned unchanged.
		/// </summary>
		public Flowable ResolveCondition(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg==Globals.FALSE)
			{
				Flowable negated=HasNegatedSolution(env,globals);
				return negated.flatmap(new GenericInternalFunction(this,1,env,globals));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// For (NegatedFunctor (ListFunctor a b) c), the bindings are SegmentVariable=(a b) and
		/// RestSegmentVariable=(c), giving TRUE. With no arguments the answer is FALSE.
		/// </summary>
		public Flowable HasNegatedSolution(Environment env, Globals globals)
		{
			Sexp forsearch=env.lookupVariable(SymbolCatalog.ResultVariable).getHead();
			Flowable possible=null;
			Frame cframe=PairFrame.nil;
			if((possible=this.SearchNegated(forsearch,cframe,env,globals))!=KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				possible=PairFrame.nil;
				return Globals.FALSE;
			}    
		}
		public Flowable SearchNegated(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.NegatedFunctor))!=null)
			{
				return ScanArgs(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument is scanned now. The rest travels in the label 0 state, so BindArgs
		/// receives it with each frame ScanFirst yields.
		/// </summary>
		public Flowable ScanArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				return this.ScanFirst(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,exp.cdr,env,globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindRestFrame(exp, exp,cframe,env,globals);
		}
		public Flowable BindRestFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(SymbolCatalog.RestSegmentVariable,new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable ScanFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ListFunctor))!=null)
			{
				return ScanRest(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ScanRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindTailFrame(exp, exp,cframe,env,globals);
		}
		public Flowable BindTailFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(SymbolCatalog.SegmentVariable,new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// This is the label 1 continuation: apart from throwing on a symbolic value, it returns
		/// its argument unchanged.
		/// </summary>
		public Flowable ResolveFalse(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg==Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		public Flowable EmptyResult(Environment env, Globals globals)
		{
			return KnownSymbols.EmptyString;
		}
		/// <summary>
		/// Label 0 takes the stream's frame as arg; labels 1 and 2 take the value being tested.
		/// Unknown labels return null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret=null;
			switch(label)
			{
			case  2:
				ret= ResolveCondition(arg, (Environment)state[0], (Globals)state[1]);
				break;
			case  1:
				ret= ResolveFalse(arg, (Environment)state[0], (Globals)state[1]);
				break;
			case  0:
				ret= BindArgs((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}
			return ret;
		}
		/// <summary>
		/// With value 1 apply runs Evaluate and with 0 it returns EmptyResult; other values make
		/// apply return null.
		/// </summary>
		public int closureid=0;
		public SolverClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid=cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret=null;
			Flowable env=null;
			switch(closureid)
			{
			case 1:
				// Runs only when there are no arguments, in this.env adjoined with an empty frame.
				if (args==Compound.nil)
				{
					env=PairFrame.nil;
					ret=this.Evaluate(this.env.adjoin((Frame)env.getHead()), globals);
				}
				else
				{
					env=KStream.theEmptyStream;
				}
				break;
			case 0:
				if (args==Compound.nil)
				{
					env=PairFrame.nil;
					ret=EmptyResult(this.env.adjoin((Frame)env.getHead()), globals);
				}
				else
				{
					env=KStream.theEmptyStream;
				}
				break;
			}
			// When arguments don't fit, a FailSymbol continuation gives the empty stream. Another
			// symbol is returned as the result, and anything else throws.
			if (env==KStream.theEmptyStream)
			{
				if (exp==SymbolCatalog.FailSymbol)
				{
					ret=KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
				{
					ret=exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return ret;
		}
		/// <summary>
		/// The copy keeps closureid; the null globals is unused by the constructor.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SolverClosure(this.closureid,env,null);
		}
	}
}
