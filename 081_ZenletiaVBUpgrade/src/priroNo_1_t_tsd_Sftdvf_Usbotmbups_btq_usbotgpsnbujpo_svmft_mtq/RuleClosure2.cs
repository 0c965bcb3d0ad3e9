/*
 * Two closure classes answer a call with one argument by logging a per-case constant and returning
 * the result of an identity call on that constant. In each class, apply uses closureid to pick one
 * of four case pairs. BuildFrameCaseN accepts only a one-element argument list and binds its
 * single element to XSymbol in a new frame. ExpandCaseN runs inside the closure's environment
 * extended with that frame: it forces the EwiLog call to completion, then returns the IdKeyword
 * call. When the argument list has any other shape, apply falls back on exp: it returns the empty
 * stream, returns exp itself, or throws.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{
	/// <summary>
	/// The closure's own env, passed to the base constructor, is where apply resolves EwiLog,
	/// UndeclaredConstantLog and IdKeyword.
	/// </summary>
	[Serializable()] public class RuleClosure2 : ClosureAtom
	{
		/// <summary>
		/// Selects the case in apply: 0 to 3 each map to one BuildFrame/Expand pair, and any other
		/// value matches no case.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only cid and env are kept; globals is not stored, so getcopy can pass null for it.
		/// </summary>
		public RuleClosure2(int cid,Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// For args (a), this returns a frame that binds XSymbol to a. For () or (a b), it returns
		/// KStream.theEmptyStream. The return type is Flowable, so either a frame or the empty
		/// stream fits.
		/// </summary>
		public Flowable BuildFrameCase3(Compound exp,Environment env,Globals globals)
		{
			Frame result =  PairFrame.nil;
			// This reads as "exp is non-nil and its cdr is nil", which means exactly one element.
			// Both checks compare by reference against the shared nil.
			if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
			{
				result = result.addBinding(new Binding(SymbolCatalog.XSymbol,exp.car));
				return result;
			}
			else
			{
				// apply tests for this exact object by reference, so the shared sentinel must be
				// returned rather than some other empty value.
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// env is the closure's environment with the argument frame adjoined. This method looks up
		/// only the log and id bindings, not XSymbol.
		/// </summary>
		public Flowable ExpandCase3(Environment env,Globals globals)
		{
			// The list passed to EwiLog has three elements: the value bound to
			// UndeclaredConstantLog, this case's constant, and the message. forceAllSolutions
			// drives the logging stream to completion before the id call, and its result is
			// dropped.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.RuleClosure2Case3Constant.crossCons(MigrationConstants.UndeclaredConstantMessage.crossCons(Compound.nil))),null,globals).forceAllSolutions();
			// The one-element argument list (Case3Constant) is built the first time it is needed
			// and stored in a static field. Later calls from any instance then reuse the same
			// Compound. The value returned by IdKeyword is this closure's result.
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.RuleClosure2Case3ConstantArgs==null?(MigrationConstants.RuleClosure2Case3ConstantArgs=new Compound(MigrationConstants.RuleClosure2Case3Constant,Compound.nil)):MigrationConstants.RuleClosure2Case3ConstantArgs,null,globals);
		}
		/// <summary>
		/// This matches case 3 exactly; cases differ only in the constants their Expand methods log
		/// and return.
		/// </summary>
		public Flowable BuildFrameCase2(Compound exp,Environment env,Globals globals)
		{
			Frame result =  PairFrame.nil;
			if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
			{
				result = result.addBinding(new Binding(SymbolCatalog.XSymbol,exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandCase2(Environment env,Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.RuleClosure2Case2Constant.crossCons(MigrationConstants.UndeclaredConstantMessage.crossCons(Compound.nil))),null,globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.RuleClosure2Case2ConstantArgs==null?(MigrationConstants.RuleClosure2Case2ConstantArgs=new Compound(MigrationConstants.RuleClosure2Case2Constant,Compound.nil)):MigrationConstants.RuleClosure2Case2ConstantArgs,null,globals);
		}
		public Flowable BuildFrameCase1(Compound exp,Environment env,Globals globals)
		{
			Frame result =  PairFrame.nil;
			if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
			{
				result = result.addBinding(new Binding(SymbolCatalog.XSymbol,exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandCase1(Environment env,Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.RuleClosure2Case1Constant.crossCons(MigrationConstants.UndeclaredConstantMessage.crossCons(Compound.nil))),null,globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.RuleClosure2Case1ConstantArgs==null?(MigrationConstants.RuleClosure2Case1ConstantArgs=new Compound(MigrationConstants.RuleClosure2Case1Constant,Compound.nil)):MigrationConstants.RuleClosure2Case1ConstantArgs,null,globals);
		}
		public Flowable BuildFrameCase0(Compound exp,Environment env,Globals globals)
		{
			Frame result =  PairFrame.nil;
			if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
			{
				result = result.addBinding(new Binding(SymbolCatalog.XSymbol,exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandCase0(Environment env,Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.RuleClosure2Case0Constant.crossCons(MigrationConstants.UndeclaredConstantMessage.crossCons(Compound.nil))),null,globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.RuleClosure2Case0ConstantArgs==null?(MigrationConstants.RuleClosure2Case0ConstantArgs=new Compound(MigrationConstants.RuleClosure2Case0Constant,Compound.nil)):MigrationConstants.RuleClosure2Case0ConstantArgs,null,globals);
		}
		/// <summary>
		/// args are matched against the chosen case's pattern. exp is used only when the match
		/// fails, to decide the fallback result.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp , Globals globals) 
		{ 
			Flowable result = null;
			Flowable temp_result0_ = null;
			switch(closureid)
			{
				case 3:
					// temp_result0_ keeps the match outcome past the switch, because the fallback
					// check below depends on it.
					temp_result0_ = BuildFrameCase3(args,env,globals);
					if ( !object.ReferenceEquals(temp_result0_, KStream.theEmptyStream) ) {
						// The head of the returned frame is cast to Frame and adjoined to env, so
						// ExpandCase3 sees XSymbol bound to the argument.
						result = ExpandCase3(env.adjoin(((Frame)temp_result0_.getHead())),globals);
					}
					break;
				case 2:
					temp_result0_ = BuildFrameCase2(args,env,globals);
					if ( !object.ReferenceEquals(temp_result0_, KStream.theEmptyStream) ) {
						result = ExpandCase2(env.adjoin(((Frame)temp_result0_.getHead())),globals);
					}
					break;
				case 1:
					temp_result0_ = BuildFrameCase1(args,env,globals);
					if ( !object.ReferenceEquals(temp_result0_, KStream.theEmptyStream) ) {
						result = ExpandCase1(env.adjoin(((Frame)temp_result0_.getHead())),globals);
					}
					break;
				case 0:
					temp_result0_ = BuildFrameCase0(args,env,globals);
					if ( !object.ReferenceEquals(temp_result0_, KStream.theEmptyStream) ) {
						result = ExpandCase0(env.adjoin(((Frame)temp_result0_.getHead())),globals);
					}
					break;
				}
			// This runs only after a failed match. If exp is CallXOperatorSymbol, the result is an
			// empty stream. If exp is any other SymbolAtom, exp is returned unchanged. Anything
			// else raises OutOfTheLanguageException.
			if ( object.ReferenceEquals(temp_result0_, KStream.theEmptyStream) )
					if ( object.ReferenceEquals(exp, SymbolCatalog.CallXOperatorSymbol) )
					    result = KStream.theEmptyStream;
					else if ( exp is SymbolAtom )
					    result = exp;
					else
				    throw new OutOfTheLanguageException(exp);
			// For a closureid outside 0 to 3, temp_result0_ stays null, so the fallback is skipped
			// and null is returned.
			return result;
		 }
		/// <summary>
		/// The copy keeps closureid but uses the given environment, so a copy resolves its log and
		/// id bindings there instead of in the original's env.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure2(closureid, env, null);
		}
	}
	/// <summary>
	/// This has the same structure as RuleClosure2, but each case draws its constants and cached
	/// argument lists from the QueryClosure entries in MigrationConstants.
	/// </summary>
	[Serializable()] public class QueryClosure : ClosureAtom
	{
		public int closureid = 0;
		public QueryClosure(int cid,Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		public Flowable BuildFrameCase3(Compound exp,Environment env,Globals globals)
		{
			Frame result =  PairFrame.nil;
			// The argument must be a single-element list. For args (q), XSymbol is bound to q; an
			// empty or longer list yields the empty stream.
			if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
			{
				result = result.addBinding(new Binding(SymbolCatalog.XSymbol,exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandCase3(Environment env,Globals globals)
		{
			// The logging call runs eagerly through forceAllSolutions. The constant passed to it
			// is the same one that the next line hands to IdKeyword.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.QueryClosureCase3Constant.crossCons(MigrationConstants.UndeclaredConstantMessage.crossCons(Compound.nil))),null,globals).forceAllSolutions();
			// QueryClosureCase3ConstantArgs starts as null and is filled on first use, then shared
			// by all QueryClosure instances.
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.QueryClosureCase3ConstantArgs==null?(MigrationConstants.QueryClosureCase3ConstantArgs=new Compound(MigrationConstants.QueryClosureCase3Constant,Compound.nil)):MigrationConstants.QueryClosureCase3ConstantArgs,null,globals);
		}
		public Flowable BuildFrameCase2(Compound exp,Environment env,Globals globals)
		{
			Frame result =  PairFrame.nil;
			if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
			{
				result = result.addBinding(new Binding(SymbolCatalog.XSymbol,exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandCase2(Environment env,Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.QueryClosureCase2Constant.crossCons(MigrationConstants.UndeclaredConstantMessage.crossCons(Compound.nil))),null,globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.QueryClosureCase2ConstantArgs==null?(MigrationConstants.QueryClosureCase2ConstantArgs=new Compound(MigrationConstants.QueryClosureCase2Constant,Compound.nil)):MigrationConstants.QueryClosureCase2ConstantArgs,null,globals);
		}
		public Flowable BuildFrameCase1(Compound exp,Environment env,Globals globals)
		{
			Frame result =  PairFrame.nil;
			if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
			{
				result = result.addBinding(new Binding(SymbolCatalog.XSymbol,exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandCase1(Environment env,Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.QueryClosureCase1Constant.crossCons(MigrationConstants.UndeclaredConstantMessage.crossCons(Compound.nil))),null,globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.QueryClosureCase1ConstantArgs==null?(MigrationConstants.QueryClosureCase1ConstantArgs=new Compound(MigrationConstants.QueryClosureCase1Constant,Compound.nil)):MigrationConstants.QueryClosureCase1ConstantArgs,null,globals);
		}
		public Flowable BuildFrameCase0(Compound exp,Environment env,Globals globals)
		{
			Frame result =  PairFrame.nil;
			if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
			{
				result = result.addBinding(new Binding(SymbolCatalog.XSymbol,exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandCase0(Environment env,Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.QueryClosureCase0Constant.crossCons(MigrationConstants.UndeclaredConstantMessage.crossCons(Compound.nil))),null,globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.QueryClosureCase0ConstantArgs==null?(MigrationConstants.QueryClosureCase0ConstantArgs=new Compound(MigrationConstants.QueryClosureCase0Constant,Compound.nil)):MigrationConstants.QueryClosureCase0ConstantArgs,null,globals);
		}
		/// <summary>
		/// The dispatch and fallback are the same as RuleClosure2.apply. The order matters because
		/// the fallback reads temp_result0_ after the switch.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp , Globals globals) 
		{ 
			Flowable result = null;
			Flowable temp_result0_ = null;
			switch(closureid)
			{
				case 3:
					temp_result0_ = BuildFrameCase3(args,env,globals);
					if ( !object.ReferenceEquals(temp_result0_, KStream.theEmptyStream) ) {
						result = ExpandCase3(env.adjoin(((Frame)temp_result0_.getHead())),globals);
					}
					break;
				case 2:
					temp_result0_ = BuildFrameCase2(args,env,globals);
					if ( !object.ReferenceEquals(temp_result0_, KStream.theEmptyStream) ) {
						result = ExpandCase2(env.adjoin(((Frame)temp_result0_.getHead())),globals);
					}
					break;
				case 1:
					temp_result0_ = BuildFrameCase1(args,env,globals);
					if ( !object.ReferenceEquals(temp_result0_, KStream.theEmptyStream) ) {
						result = ExpandCase1(env.adjoin(((Frame)temp_result0_.getHead())),globals);
					}
					break;
				case 0:
					temp_result0_ = BuildFrameCase0(args,env,globals);
					if ( !object.ReferenceEquals(temp_result0_, KStream.theEmptyStream) ) {
						result = ExpandCase0(env.adjoin(((Frame)temp_result0_.getHead())),globals);
					}
					break;
				}
			// A failed argument match falls back on exp rather than on args. A non-symbol exp
			// turns the mismatch into an exception.
			if ( object.ReferenceEquals(temp_result0_, KStream.theEmptyStream) )
					if ( object.ReferenceEquals(exp, SymbolCatalog.CallXOperatorSymbol) )
					    result = KStream.theEmptyStream;
					else if ( exp is SymbolAtom )
					    result = exp;
					else
				    throw new OutOfTheLanguageException(exp);
			return result;
		 }
		/// <summary>
		/// getcopy passes null for globals, which the constructor never reads.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure(closureid, env, null);
		}
	}
}
