/*
 * Follows the same match-then-apply scheme as FalsyJoinClosure but with a different mapping of
 * closureid to rules. Rule 3 matches (TRUE) and applies UserTypeType to a cached one-item list,
 * rule 2 matches (FALSE) and applies DoubleType to no arguments, rule 1 is the
 * GenerateCsharp-filtered rule, and rule 0 matches (TRUE) again with another cached list. Both
 * classes draw their argument lists from the shared SexpressionConstants cache slots, and their
 * failure handling in apply is the same.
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
	public class TruthyJoinClosure:ClosureAtom
	{
		
		public Flowable MatchTrueArgs(Compound exp, Environment env, Globals globals)
		{
			Frame matchresult=PairFrame.nil;
			// Example: args (TRUE) passes the negated test and yields PairFrame.nil, while (TRUE
			// TRUE) fails on the cdr check.
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil || !(exp.car.equalp(Globals.TRUE))))
			{
				return matchresult;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable ApplyCachedArgs(Environment env, Globals globals)
		{
			Flowable _lookup1x=env.lookupVariable(KeywordSymbols.UserTypeType);
			// Lazily builds the list (NullableDoubleVbType) in CachedCompound07 and passes it to
			// whatever UserTypeType is bound to.
			Compound _lookup1y=(SexpressionConstants.CachedCompound07!=null)?SexpressionConstants.CachedCompound07:SexpressionConstants.CachedCompound07=new Compound(SexpressionConstants.NullableDoubleVbType,Compound.nil);
			Flowable _apply1=_lookup1x.apply(_lookup1y,null,globals);
			return _apply1;
		}
		public Flowable MatchFalseArgs(Compound exp, Environment env, Globals globals)
		{
			Frame matchresult=PairFrame.nil;
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil || !(exp.car.equalp(Globals.FALSE))))
			{
				return matchresult;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable ApplyEmptyArgs(Environment env, Globals globals)
		{
			// Differs from the FALSE rule in FalsyJoinClosure by applying DoubleType rather than
			// UIntType, still with an empty argument list.
			Flowable _lookup2=env.lookupVariable(KeywordSymbols.DoubleType);
			Flowable _apply2=_lookup2.apply(Compound.nil,null,globals);
			return _apply2;
		}
		public Flowable MatchExpression(Compound exp, Environment env, Globals globals)
		{
			Frame pcmatchresult=PairFrame.nil;
			if(!(exp==Compound.nil || !(exp.cdr==Compound.nil)))
			{
				return ContinueMatch(FilterByTruth(exp.car,pcmatchresult,env,globals),env,globals);
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable ContinueMatch(Flowable matchresult, Environment env, Globals globals)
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
				// The frame here comes from FilterByTruth and is always PairFrame.nil, so
				// GenerateCsharp is looked up in the closure's environment plus an empty frame.
				_ret=LookupNextFrame(env.adjoin((Frame)matchresult),globals);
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
		public Flowable LookupNextFrame(Environment env, Globals globals)
		{
			Flowable _lookup3=env.lookupVariable(KeywordSymbols.GenerateCsharp);
			return _lookup3;
		}
		public Flowable FilterByTruth(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp.equalp(Globals.TRUE)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable ApplyCachedJoin(Environment env, Globals globals)
		{
			Flowable _lookup4x=env.lookupVariable(KeywordSymbols.UserTypeType);
			// Shares CachedCompound08 with FalsyJoinClosure; whichever class runs first creates
			// the list and the other reuses it.
			Compound _lookup4y=(SexpressionConstants.CachedCompound08!=null)?SexpressionConstants.CachedCompound08:SexpressionConstants.CachedCompound08=new Compound(SexpressionConstants.NullableUInt16Type,Compound.nil);
			Flowable _apply4=_lookup4x.apply(_lookup4y,null,globals);
			return _apply4;
		}
		public Flowable CheckNoTrueArgs(Compound exp, Environment env, Globals globals)
		{
			Frame matchresult=PairFrame.nil;
			// Rule 0 matches the same (TRUE) argument as rule 3 but builds a different result
			// through ApplyCachedBinding.
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil || !(exp.car.equalp(Globals.TRUE))))
			{
				return matchresult;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable ApplyCachedBinding(Environment env, Globals globals)
		{
			Flowable _lookup5x=env.lookupVariable(KeywordSymbols.UserTypeType);
			// Uses the same CachedCompound09 slot as FalsyJoinClosure.ApplyCachedFalseBinding, so
			// rule 0 here and rule 1 there make the same call.
			Compound _lookup5y=(SexpressionConstants.CachedCompound09!=null)?SexpressionConstants.CachedCompound09:SexpressionConstants.CachedCompound09=new Compound(SexpressionConstants.NullableUInt16VbType,Compound.nil);
			Flowable _apply5=_lookup5x.apply(_lookup5y,null,globals);
			return _apply5;
		}
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable ret=null;
			switch(label)
			{
				case 1:
				{
					// Each frame from the CallXOperator path gets a fresh adjoined environment,
					// and the static addjoinresult ends up holding the one built last.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					ret = ApplyCachedJoin(InternalFunction.addjoinresult,(Globals)state[0]);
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
		public int closureid=0;
		public TruthyJoinClosure(int cid, Environment env, Globals globals) : base(env)
		{
			// The globals argument is ignored; the environment goes to the ClosureAtom base, and
			// the rule methods read it through env.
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
					_pclabel=MatchTrueArgs(args,env,globals);
					if(_pclabel!=KStream.theEmptyStream)
					{
						_ret=ApplyCachedArgs(env.adjoin((Frame)_pclabel.getHead()),globals);
					}
					break;
				}
				case 2:
				{
					_pclabel=MatchFalseArgs(args,env,globals);
					if(_pclabel!=KStream.theEmptyStream)
					{
						_ret=ApplyEmptyArgs(env.adjoin((Frame)_pclabel.getHead()),globals);
					}
					break;
				}
				case 1:
				{
					_pclabel=MatchExpression(args,env,globals);
					if(_pclabel!=KStream.theEmptyStream)
					{
						if(!(exp==KeywordSymbols.CallXOperator))
						{
							_ret=ApplyCachedJoin(env.adjoin((Frame)_pclabel.getHead()),globals);
						}
						else
						{
							// The Globals travel in state because call has no Globals parameter of
							// its own.
							_ret=_pclabel.flatmap(new GenericInternalFunction(this,1,new object[]{globals}));
						}
					}
					break;
				}
				case 0:
				{
					_pclabel=CheckNoTrueArgs(args,env,globals);
					if(_pclabel!=KStream.theEmptyStream)
					{
						_ret=ApplyCachedBinding(env.adjoin((Frame)_pclabel.getHead()),globals);
					}
					break;
				}
			}
			// This test uses _pclabel, not _ret, so a rule whose builder itself returns the empty
			// stream passes that result back rather than falling into the symbol or exception
			// handling.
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
			// A copy keeps the rule id but binds to the supplied environment, so UserTypeType and
			// the other lookups can resolve differently in it.
			return new TruthyJoinClosure(closureid,env,null);
		}
	}
}
