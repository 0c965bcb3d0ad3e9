/*
 * Runs one of four argument-matching rules, chosen by closureid, each testing a one-element
 * argument list against the TRUE or FALSE constant and, on success, applying a function looked up
 * in the closure's environment extended with the match frame. Matchers signal success with the
 * empty binding frame PairFrame.nil and failure with KStream.theEmptyStream, which apply compares
 * by reference. Rule 2 also consults the GenerateCsharp binding and may yield several frames,
 * handled through call labels 0 and 1. With no match, apply returns a symbol expression unchanged,
 * returns the empty stream under CallXOperator, and throws otherwise.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq
{
	[Serializable()]
	public class FalsyJoinClosure:ClosureAtom
	{
		
		public Flowable MatchFalseArgs(Compound exp, Environment env, Globals globals)
		{
			Frame matchresult=PairFrame.nil;
			// Only (FALSE) passes the negated test and gets the empty frame; (), (TRUE) or (FALSE
			// FALSE) get the empty stream.
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil || !(exp.car.equalp(Globals.FALSE))))
			{
				return matchresult;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable ApplyEmptyJoin(Environment env, Globals globals)
		{
			Flowable _lookup1=env.lookupVariable(KeywordSymbols.UIntType);
			Flowable _apply1=_lookup1.apply(Compound.nil,null,globals);
			return _apply1;
		}
		public Flowable MatchJoinExpression(Compound exp, Environment env, Globals globals)
		{
			Frame pcmatchresult=PairFrame.nil;
			// Requires exactly one item but leaves the test of that item to FilterByFalsity, whose
			// result ContinueJoinMatch then refines.
			if(!(exp==Compound.nil || !(exp.cdr==Compound.nil)))
			{
				return ContinueJoinMatch(FilterByFalsity(exp.car,pcmatchresult,env,globals),env,globals);
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable ContinueJoinMatch(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable _ret;
			bool _cond1 = !(matchresult==KStream.theEmptyStream);
			if(!_cond1)
			{
				return KStream.theEmptyStream;
			}
			else
			{
			{
				_ret=null;
				// GenerateCsharp is read in the environment extended with the candidate frame. If
				// that lookup yields the empty stream the match fails; a single value keeps the
				// frame unless it is FALSE, and a longer stream is filtered element by element
				// through call label 0.
				_ret=LookupJoinFrame(env.adjoin((Frame)matchresult),globals);
				_cond1 = !(_ret==KStream.theEmptyStream);
				if(!_cond1)
				{
					_ret=KStream.theEmptyStream;
				}
				else
				{
				{
					_cond1 = !_ret.isSingletonStream();
					if(!_cond1)
					{
						// The single value is compared with == against Globals.FALSE, unlike the
						// equalp tests used on arguments.
						_cond1 = _ret==Globals.FALSE;
						if(!_cond1)
						{
							_ret=matchresult;
						}
						else
						{
							_ret=KStream.theEmptyStream;
						}
					}
					else
					{
						_ret=_ret.flatmap(new GenericInternalFunction(this,0,new object[]{matchresult}));
					}
				}
				}
				return _ret;
			}
			}
		}
		public Flowable LookupJoinFrame(Environment env, Globals globals)
		{
			Flowable _lookup2=env.lookupVariable(KeywordSymbols.GenerateCsharp);
			return _lookup2;
		}
		public Flowable FilterByFalsity(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Passes the frame through only when the item equalp TRUE, so rule 2 accepts (TRUE)
			// and rejects (FALSE).
			if(!(exp.equalp(Globals.TRUE)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable ApplyCachedJoinArgs(Environment env, Globals globals)
		{
			Flowable _lookup3x=env.lookupVariable(KeywordSymbols.UserTypeType);
			// The one-element list is built on first use and kept in the shared CachedCompound08
			// slot, which TruthyJoinClosure.ApplyCachedJoin fills with the same list, so later
			// calls reuse one instance.
			Compound _lookup3y=(SexpressionConstants.CachedCompound08!=null)?SexpressionConstants.CachedCompound08:SexpressionConstants.CachedCompound08=new Compound(SexpressionConstants.NullableUInt16Type,Compound.nil);
			Flowable _apply3=_lookup3x.apply(_lookup3y,null,globals);
			return _apply3;
		}
		public Flowable CheckNoFalseArgs(Compound exp, Environment env, Globals globals)
		{
			Frame matchresult=PairFrame.nil;
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil || !(exp.car.equalp(Globals.TRUE))))
			{
				return matchresult;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable ApplyCachedFalseBinding(Environment env, Globals globals)
		{
			Flowable _lookup4x=env.lookupVariable(KeywordSymbols.UserTypeType);
			Compound _lookup4y=(SexpressionConstants.CachedCompound09!=null)?SexpressionConstants.CachedCompound09:SexpressionConstants.CachedCompound09=new Compound(SexpressionConstants.NullableUInt16VbType,Compound.nil);
			Flowable _apply4=_lookup4x.apply(_lookup4y,null,globals);
			return _apply4;
		}
		public Flowable MatchFalseTail(Compound exp, Environment env, Globals globals)
		{
			Frame matchresult=PairFrame.nil;
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil || !(exp.car.equalp(Globals.FALSE))))
			{
				return matchresult;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable ApplyEmptyBinding(Environment env, Globals globals)
		{
			Flowable _lookup5=env.lookupVariable(KeywordSymbols.UIntType);
			Flowable _apply5=_lookup5.apply(Compound.nil,null,globals);
			return _apply5;
		}
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable ret=null;
			// Continuation for the GenericInternalFunction objects made in this class: label 1
			// handles one frame from rule 2 under CallXOperator, label 0 filters one
			// GenerateCsharp value, and any other label returns null.
			switch(label)
			{
				case 1:
				{
					// The extended environment is also kept in the static
					// InternalFunction.addjoinresult, overwritten on each callback; state[0] holds
					// the Globals captured in apply.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					ret = ApplyCachedJoinArgs(InternalFunction.addjoinresult,(Globals)state[0]);
					return ret;
				}
				case 0:
				{
					if(!(arg==Globals.FALSE))
					{
						return (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
				}
			}
			return ret;
		}
		/// <summary>
		/// Selects which rule apply runs and is carried over by getcopy; a value outside 0 to 3
		/// leaves _pclabel null, so apply returns null.
		/// </summary>
		public int closureid=0;
		public FalsyJoinClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid=cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable _ret=null;
			Flowable _pclabel=null;
			switch(closureid)
			{
				case 3:
				{
					_pclabel=MatchFalseArgs(args,env,globals);
					if(_pclabel!=KStream.theEmptyStream)
					{
						_ret=ApplyEmptyJoin(env.adjoin((Frame)_pclabel.getHead()),globals);
					}
					break;
				}
				case 2:
				{
					_pclabel=MatchJoinExpression(args,env,globals);
					if(_pclabel!=KStream.theEmptyStream)
					{
						// Outside CallXOperator only the first frame of the match is used; under
						// it every frame is run through call label 1 and flatmap joins the
						// results.
						if(!(exp==KeywordSymbols.CallXOperator))
						{
							_ret=ApplyCachedJoinArgs(env.adjoin((Frame)_pclabel.getHead()),globals);
						}
						else
						{
							_ret=_pclabel.flatmap(new GenericInternalFunction(this,1,new object[]{globals}));
						}
					}
					break;
				}
				case 1:
				{
					_pclabel=CheckNoFalseArgs(args,env,globals);
					if(_pclabel!=KStream.theEmptyStream)
					{
						_ret=ApplyCachedFalseBinding(env.adjoin((Frame)_pclabel.getHead()),globals);
					}
					break;
				}
				case 0:
				{
					_pclabel=MatchFalseTail(args,env,globals);
					if(_pclabel!=KStream.theEmptyStream)
					{
						_ret=ApplyEmptyBinding(env.adjoin((Frame)_pclabel.getHead()),globals);
					}
					break;
				}
			}
			if(_pclabel==KStream.theEmptyStream)
			{
				if(!(exp==KeywordSymbols.CallXOperator))
				{
					if(exp is SymbolAtom)
					{
						return exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			return _ret;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			// Globals is passed as null because the constructor does not use it; only the id and
			// the new environment are kept.
			return new FalsyJoinClosure(closureid,env,null);
		}
	}
}
