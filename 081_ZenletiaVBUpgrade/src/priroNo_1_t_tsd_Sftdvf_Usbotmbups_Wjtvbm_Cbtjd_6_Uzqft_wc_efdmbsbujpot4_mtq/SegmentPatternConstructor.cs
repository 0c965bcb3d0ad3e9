/*
 * Matches a pattern made of an argument-less OptionalType form, then a run of argument-less
 * ByvalType forms, then a type keyword, a name and an optional remainder, and yields the resulting
 * binding frames as a stream. match checks the head and continues into MatchTail through a
 * GenericInternalFunction with label 1. MatchSequence walks the ByvalType run, resumes through
 * label 0 when an element yields several frames, and passes the rest to MatchHeadPair and
 * BindRemainder. call is the dispatcher both labels reach. execbody defines the methods once per
 * environment and resets four variables each time it runs.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq
{
	[Serializable]
	public class SegmentPatternConstructor:TypeConstructor
	{
		/// <summary>
		/// Binds the functor in env to a new instance. The constructor also binds VbArgument to
		/// that same instance, so it can be reached under both names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Install(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			return env.defineVariable(functor, new  SegmentPatternConstructor(env, globals));
		}
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Methods are defined only the first time an environment is set up. Each symbol is
			// paired with a closure kind and an integer, so keep each symbol with its own closure
			// and number.
			if (!env.IsInitialized())
			{
				env.defineMethod(MigrationSymbols.GetIsInparam,new SolveClosure(0,env,globals));
				env.defineMethod(MigrationSymbols.SetIsInparam,new SolveClosure(1,env,globals));
				env.defineMethod(MigrationSymbols.GetArgType,new SolveClosure(2,env,globals));
				env.defineMethod(MigrationSymbols.GetIsOutparam,new SolveClosure(3,env,globals));
				env.defineMethod(MigrationSymbols.SetIsOutparam,new DefineClosure(0,env,globals));
				env.defineMethod(MigrationSymbols.GetIsPtrparam,new DefineClosure(1,env,globals));
				env.defineMethod(MigrationSymbols.SetIsPtrparam,new DefineClosure(2,env,globals));
				env.defineMethod(MigrationSymbols.GetStr,new DefineClosure(3,env,globals));
				env.defineMethod(MigrationSymbols.MakeByval,new AmbClosure(0,env,globals));
				env.defineMethod(MigrationSymbols.SetInfo,new AmbClosure(1,env,globals));
				env.defineMethod(MigrationSymbols.ConvertToRes,new AmbClosure(2,env,globals));
			}
			// These defaults are set on every execbody call, even when the methods already exist:
			// three false flags and an empty argument type.
			env.defineVariable(MigrationSymbols.IsInparam, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			env.defineVariable(MigrationSymbols.ArgType, Compound.nil);
			env.defineVariable(MigrationSymbols.IsOutparam, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			env.defineVariable(MigrationSymbols.IsPtrparam, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
		}

		public override Flowable match(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matching starts from an empty frame, so no outer bindings are carried in.
			Frame cframe=PairFrame.nil;
			if(exp != Compound.nil)
			{
				// Each frame produced by the head match goes to call label 1, which matches the
				// tail exp.cdr.
				return MatchFunctorHead(exp.car,cframe,env,globals).flatmap(
					new GenericInternalFunction(this,1,new object[]{exp.cdr,env,globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The tail is both the current position and the segment start, so the Byval segment
			// begins empty.
			return MatchSequence(exp,exp,cframe,env,globals);
		}
		public Flowable MatchSequence(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable ret=null;
			Frame parent=cframe;
			SegmentAtom list=new SegmentAtom(iseg,exp);
			// The segment object is bound under IsByval before the loop. setEnd later widens that
			// same object, so the binding shows the final extent.
			cframe = cframe.addBinding(new Binding(MigrationSymbols.IsByval,list));
			while(exp != Compound.nil)
			{
				// Elements are tested against parent, not cframe, so element matching never sees
				// the IsByval binding.
				if((ret=MatchElement(exp.car,parent,env,globals))!=KStream.theEmptyStream)
				{
					exp=exp.cdr;
					if(ret.isSingletonStream())
						parent=(Frame)ret.getHead();
					else
						return ret.flatmap(
							new GenericInternalFunction(this,0,new object[]{exp,iseg,env,globals}));
				}
				else
					return MatchHeadPair(exp,cframe,env,globals);
				// Example: for the tail ((ByvalType) T N D), the segment covers (ByvalType) after
				// one pass. T then fails, and MatchHeadPair binds TypeKeyword T, ArgName N and
				// IsDefaultValue (D).
				list.setEnd(exp);
			}
			// This is reached when every element was a Byval form, so MatchHeadPair gets nil and
			// returns the empty stream.
			return MatchHeadPair(exp,cframe,env,globals);
		}
		public Flowable MatchElement(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFunctorArguments(exp,cframe,env,globals);
		}
		public Flowable MatchHeadPair(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// If fewer than two items remain, there is no match. The first item is bound as
			// TypeKeyword and the second as ArgName.
			if(exp != Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(MigrationSymbols.TypeKeyword,exp.car));
				exp=exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if(exp != Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(MigrationSymbols.ArgName,exp.car));
				exp=exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindRemainder(exp,exp,cframe,env,globals);
			
		}
		public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Everything after the name, possibly nothing, is bound under IsDefaultValue as a
			// segment running to the list end. The frame itself is the result.
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.IsDefaultValue,new SegmentAtom(exp,Compound.nil)));
		}
		public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only a ByvalType form with an empty argument list passes, and it leaves the frame
			// unchanged. Anything else gives the empty stream.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.ByvalType))!=null)
			{
				return MatchArgumentsEnd(((Compound)exp).cdr,cframe,env,globals);
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchArgumentsEnd(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.OptionalType))!=null)
			{
				return MatchHeadEnd(((Compound)exp).cdr,cframe,env,globals);
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchHeadEnd(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Resumes a flatmap continuation. arg is the upstream frame, and state holds the saved
		/// arguments in the order they were packed. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret=null;
			switch(label)
			{
				case 1:
					ret = MatchTail((Compound)state[0],(Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 0:
					ret = MatchSequence((Compound)state[0],(Compound)state[1],(Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
			
			}
			return ret;
		}
		/// <summary>
		/// Keeps e and g, tags the instance's type as VbArgument, and binds VbArgument in e to this
		/// instance.
		/// </summary>
		public SegmentPatternConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Globals g):base(MigrationSymbols.ArgMarker)
		{
			env=e;globals=g;
			type = MigrationSymbols.VbArgument;
			e.defineVariable(MigrationSymbols.VbArgument,this);
		}
	}//end of class SegmentPatternConstructor
}
