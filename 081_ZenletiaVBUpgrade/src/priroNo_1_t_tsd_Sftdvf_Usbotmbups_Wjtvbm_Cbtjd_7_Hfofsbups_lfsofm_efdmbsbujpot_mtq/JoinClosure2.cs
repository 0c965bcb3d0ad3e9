/*
 * Implements eight argument-matching rules in two closure classes, chosen by closureid. A Match
 * step checks the argument list and records its parts in a Frame. A Build step extends the
 * closure's env with that frame, looks up the target function there (and res-> for rules with
 * arguments), and applies it. When exp is KeywordSymbols.CallXOperator, some rules instead flatmap
 * the bindings through a GenericInternalFunction that calls back into call with a label. On a
 * failed match, apply returns the empty stream, returns a symbol exp unchanged, or throws
 * OutOfTheLanguageException.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq 
{
	/// <summary>
	/// Ids 3 and 2 run the option-explicit and option-strict rules. Ids 1 and 0 run option-priv-mod
	/// and cc-else, which accept only an empty argument list.
	/// </summary>
	[System.Serializable]
	public class JoinClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	
		{
		
		/// <summary>
		/// Cannot fail: any argument list, even Compound.nil, yields a frame binding on-off to the
		/// whole list as a segment, e.g. (a b) gives on-off = segment (a b).
		/// </summary>
		public Flowable MatchOptionExplicitArgs(Compound exp,Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;
			return BindOptionExplicitSegment(exp, exp, frame, env, globals);
		}
		
		public Flowable BindOptionExplicitSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(KeywordSymbols.OnOff, ((Flowable)new SegmentAtom(exp,Compound.nil))));
		}
		
		
		/// <summary>
		/// Does not read on-off: res-&gt; always gets the one-element list holding Globals.TRUE,
		/// and its result, appended to Compound.nil, is the argument list for %option-explicit.
		/// That list is created on first use and kept in the shared
		/// SexpressionConstants.CachedCompound01, so whatever that slot holds is what gets passed.
		/// </summary>
		public Flowable BuildOptionExplicit(Environment env,Globals globals)
		{
			Flowable optionExplicit = env.lookupVariable(KeywordSymbols.OptionExplicit);
			Flowable resResult = env.lookupVariable(KeywordSymbols.ResResult);
			Compound trueArgs = SexpressionConstants.CachedCompound01;
			if(trueArgs == null)
			{
				trueArgs = new Compound(Globals.TRUE,Compound.nil);
				SexpressionConstants.CachedCompound01 = trueArgs;
			}
			return optionExplicit.apply(resResult.apply(trueArgs,null,globals).crossAppend(Compound.nil),null,globals);
		}
		
		public Flowable MatchOptionStrictArgs(Compound exp,Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;
			return BindOptionStrictSegment(exp, exp, frame, env, globals);
		}
		
		public Flowable BindOptionStrictSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(KeywordSymbols.OnOff, ((Flowable)new SegmentAtom(exp,Compound.nil))));
		}
		
		
		/// <summary>
		/// Reads on-off: the bound segment is wrapped by crossCons and passed to res-&gt;, and the
		/// result, appended to Compound.nil, becomes the %option-strict argument list.
		/// </summary>
		public Flowable BuildOptionStrict(Environment env,Globals globals)
		{
			return env.lookupVariable(KeywordSymbols.OptionStrict).apply(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.OnOff).crossCons(Compound.nil),null,globals).crossAppend(Compound.nil),null,globals);
		}
		
		public Flowable BuildOptionPrivateModule(Environment env,Globals globals)
		{
			return env.lookupVariable(KeywordSymbols.OptionPrivMod).apply(Compound.nil,null,globals);
		}
		
		public Flowable BuildCcElse(Environment env,Globals globals)
		{
			return env.lookupVariable(KeywordSymbols.CcElse).apply(Compound.nil,null,globals);
		}
		
		/// <summary>
		/// Runs the deferred Build steps that apply's flatmap schedules: label 1 for
		/// option-explicit and label 0 for option-strict, using the frame at the head of arg and
		/// Globals from state[0]. The extended environment is also left in the static
		/// InternalFunction.addjoinresult; other labels give null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) 
		{
			 Flowable result = null;
			switch(label)
			{
			case 1: 
			{InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
			result = BuildOptionExplicit(InternalFunction.addjoinresult,
				    (Globals)state[0])
			;
			break;
			}
			case 0: 
			{
			InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
			result = BuildOptionStrict(InternalFunction.addjoinresult,
				    (Globals)state[0])
			;
			break;
			}
			}
			return result;
		}

		public int closureid = 0;
		public JoinClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) :
			base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Ids 3 and 2 always match, so they either build at once or, when exp is CallXOperator,
		/// defer through call with labels 1 and 0. Ids 1 and 0 build directly in both modes. An id
		/// outside 0 to 3 leaves both locals null and returns null.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals) 
		{
			Flowable successExp = null;
			Flowable unifybindings = null;
			switch(closureid)
			{
			case 3: 
				unifybindings = MatchOptionExplicitArgs(args,env,globals);
				if(!(unifybindings == KStream.theEmptyStream))
				{
					if(!(exp == KeywordSymbols.CallXOperator))
					{
						successExp = BuildOptionExplicit(env.adjoin((Frame)unifybindings.getHead()),globals);
					}
					else
					{
						successExp = unifybindings.flatmap(new GenericInternalFunction(((DelayedCallInterface)this), (int)1, new object[]{globals}));
					}
				}
				break;
			case 2: 
				unifybindings = MatchOptionStrictArgs(args,env,globals);
				if(!(unifybindings == KStream.theEmptyStream))
				{
					if(!(exp == KeywordSymbols.CallXOperator))
					{
						successExp = BuildOptionStrict(env.adjoin((Frame)unifybindings.getHead()),globals);
					}
					else
					{
						successExp = unifybindings.flatmap(new GenericInternalFunction(((DelayedCallInterface)this), (int)0, new object[]{globals}));
					}
				}
				break;
			case 1:
				if(args == Compound.nil)
				{
					unifybindings = PairFrame.nil;
					successExp = BuildOptionPrivateModule(env.adjoin((Frame)unifybindings.getHead()),globals);
				}
				else
				{
					unifybindings = KStream.theEmptyStream;
				}
				break;
			case 0:
				if(args == Compound.nil)
				{
					unifybindings = PairFrame.nil;
					successExp = BuildCcElse(env.adjoin((Frame)unifybindings.getHead()),globals);
				}
				else
				{
					unifybindings = KStream.theEmptyStream;
				}
				break;
			}
			// Only ids 1 and 0 with a non-empty list reach this branch. For example, id 1 with
			// args (x) and exp foo returns foo; a non-symbol exp throws.
			if(unifybindings == KStream.theEmptyStream)
			{
				if(exp == KeywordSymbols.CallXOperator)
				{
					successExp = KStream.theEmptyStream;
				}
				else
				{
					if(exp is SymbolAtom)
					{
						successExp = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return successExp;
		}
		/// <summary>
		/// The constructor does not keep globals, so passing null here loses nothing it stores.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new JoinClosure2(closureid,env,null);
		}
	}
	/// <summary>
	/// Ids 3, 2, 1 and 0 run cc-end-if, cc-else-if, cc-if and cc-const. Only id 0 has a deferred
	/// mode, so for the other ids exp matters only after a failed match.
	/// </summary>
	[System.Serializable]
	public class SplitClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	
		{
		
		public Flowable BuildCcEndIf(Environment env,Globals globals)
		{
			return env.lookupVariable(KeywordSymbols.CcEndIf).apply(Compound.nil,null,globals);
		}
		
		/// <summary>
		/// Accepts exactly one argument and binds cond to it: (x) matches, while () and (x y) give
		/// the empty stream. MatchCcIfArgs applies the same test.
		/// </summary>
		public Flowable MatchCcElseIfArgs(Compound exp,Environment env,Globals globals)
		{
			Frame successFrame = PairFrame.nil;
			if(!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				successFrame = successFrame.addBinding(new Binding(KeywordSymbols.Cond, (Flowable)exp.car));
				return successFrame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The bare cond value, wrapped by crossCons, goes to res-&gt;, and its result is wrapped
		/// again into the one-element argument list of %cc-else-if.
		/// </summary>
		public Flowable BuildCcElseIf(Environment env,Globals globals)
		{
			return env.lookupVariable(KeywordSymbols.CcElseIf).apply(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Cond).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals);
		}
		
		public Flowable MatchCcIfArgs(Compound exp,Environment env,Globals globals)
		{
			Frame successFrame = PairFrame.nil;
			if(!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				successFrame = successFrame.addBinding(new Binding(KeywordSymbols.Cond, (Flowable)exp.car));
				return successFrame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BuildCcIf(Environment env,Globals globals)
		{
			return env.lookupVariable(KeywordSymbols.CcIf).apply(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Cond).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals);
		}
		
		/// <summary>
		/// Needs at least one argument: the first is bound to name, and the rest, possibly empty,
		/// is bound to value as a segment. (A 1 2) gives name A and value (1 2); () fails.
		/// </summary>
		public Flowable MatchCcConstArgs(Compound exp,Environment env,Globals globals)
		{
			Frame successFrame = PairFrame.nil;
			if(!(exp == Compound.nil))
			{
				successFrame = successFrame.addBinding(new Binding(KeywordSymbols.Name, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindCcConstValueSegment(exp, exp, successFrame, env, globals);
		}
		
		public Flowable BindCcConstValueSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(KeywordSymbols.Value, ((Flowable)new SegmentAtom(exp,Compound.nil))));
		}
		
		
		/// <summary>
		/// Name and value each pass through res-&gt;. The name result is crossCons'ed onto the
		/// value result appended to Compound.nil, which forms the %cc-const argument list.
		/// </summary>
		public Flowable BuildCcConst(Environment env,Globals globals)
		{
			return env.lookupVariable(KeywordSymbols.CcConst).apply(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Name).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Value).crossCons(Compound.nil),null,globals).crossAppend(Compound.nil)),null,globals);
		}
		
		/// <summary>
		/// Only label 0 exists, the label apply gives id 0; other labels return null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) 
		{
			 Flowable result = null;
			switch(label)
			{
			case 0:
			{
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = BuildCcConst(InternalFunction.addjoinresult,
					    (Globals)state[0])
				;
				break;
			}}
			return result;
		}

		public int closureid = 0;
		public SplitClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) :
			base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals) 
		{
			Flowable successExp = null;
			Flowable unifybindings = null;
			switch(closureid)
			{
			case 3:
				if(args == Compound.nil)
				{
					unifybindings = PairFrame.nil;
					successExp = BuildCcEndIf(env.adjoin((Frame)unifybindings.getHead()),globals);
				}
				else
				{
					unifybindings = KStream.theEmptyStream;
				}
				break;
			case 2: 
				unifybindings = MatchCcElseIfArgs(args,env,globals);
				if(!(unifybindings == KStream.theEmptyStream))
				{
					successExp = BuildCcElseIf(env.adjoin((Frame)unifybindings.getHead()),globals);
				}
				break;
			case 1: 
				unifybindings = MatchCcIfArgs(args,env,globals);
				if(!(unifybindings == KStream.theEmptyStream))
				{
					successExp = BuildCcIf(env.adjoin((Frame)unifybindings.getHead()),globals);
				}
				break;
			case 0: 
				unifybindings = MatchCcConstArgs(args,env,globals);
				if(!(unifybindings == KStream.theEmptyStream))
				{
					if(!(exp == KeywordSymbols.CallXOperator))
					{
						successExp = BuildCcConst(env.adjoin((Frame)unifybindings.getHead()),globals);
					}
					else
					{
						successExp = unifybindings.flatmap(new GenericInternalFunction(((DelayedCallInterface)this), (int)0, new object[]{globals}));
					}
				}
				break;
			}
			if(unifybindings == KStream.theEmptyStream)
			{
				if(exp == KeywordSymbols.CallXOperator)
				{
					successExp = KStream.theEmptyStream;
				}
				else
				{
					if(exp is SymbolAtom)
					{
						successExp = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return successExp;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			return new SplitClosure(closureid,env,null);
		}
	}
}
