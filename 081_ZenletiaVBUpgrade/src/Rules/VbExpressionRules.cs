/*
 * Defines two rule kinds as type constructors, each with a companion closure class, for an
 * embedded Kablok evaluator. ListRuleConstructor recognizes an AmpToGs form with exactly two
 * AmpPoint arguments. It binds the argument lists of those two forms to the segments X and Y.
 * SimpleRuleConstructor recognizes an AmpSngValue form with one argument, which it binds to
 * StrValue. Each closure class dispatches on a numeric id in apply, and on a match it adjoins the
 * pattern's bindings to the captured environment before running the body; for list rules, GetStr
 * builds text from X and Y through item closures that share a First flag deciding where separators
 * go.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.VBUpgrade.Rules
{
	/// <summary>
	/// One class holds several closure bodies, and closureid picks which one runs: 0 is GetStr, 1
	/// formats an X item, 2 formats a Y item, and 3 is ToRes.
	/// </summary>
	[Serializable]
	public  class ListRuleClosure : ClosureAtom
	{
		/// <summary>
		/// Set at construction and kept by getcopy; apply switches on it.
		/// </summary>
		public int closureid = 0;
		public ListRuleClosure(int cid, Environment env, Globals globals)
			: base(env)
		{
			this.closureid =  cid;
		}
		
		
		/// <summary>
		/// Passes X's elements as arguments to AmpPointGs and gives that result to ArrowRes. It
		/// does the same for Y, then hands the two ArrowRes results to ToGs as a two-element
		/// argument list.
		/// </summary>
		public Flowable ToResBody(Environment env,Globals globals)
		{
			return env.lookupVariable(CommonSymbols.ToGs).apply(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.AmpPointGs).apply(env.lookupVariable(CommonSymbols.X).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.AmpPointGs).apply(env.lookupVariable(CommonSymbols.Y).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
		}
		/// <summary>
		/// Sets First to TRUE in this call's environment so the first X item gets no separator. The
		/// item closures created below capture this same environment, so their reads and writes of
		/// First reach this binding.
		/// </summary>
		public Flowable GetStrBody(Environment env,Globals globals)
		{
			((Sexp)(env.defineVariable(CommonSymbols.First,Globals.TRUE))).forceAllSolutions();
			
			// The argument list is OpenText, the X items formatted by closure 1, the ResetFirst
			// result, MiddleText, the Y items formatted by closure 2, then CloseText. C# evaluates
			// the X mapping call, then ResetFirst, then the Y mapping call, so First is TRUE again
			// for the first Y item. With X holding a and b and Y holding c, the pieces are
			// OpenText, a, separator plus b, EmptyText, MiddleText, c, CloseText.
			return env.lookupVariable(CommonSymbols.StringAppend).apply(((Sexp)(AtomConstants.OpenText)).crossCons(env.lookupVariable(CommonSymbols.MapSegment).apply(new ListRuleClosure(1,env,globals).crossCons(env.lookupVariable(CommonSymbols.X).crossCons(Compound.nil)),null,globals).crossAppend(this.ResetFirst(env,globals).crossCons(((Sexp)(AtomConstants.MiddleText)).crossCons(env.lookupVariable(CommonSymbols.MapSegment).apply(new ListRuleClosure(2,env,globals).crossCons(env.lookupVariable(CommonSymbols.Y).crossCons(Compound.nil)),null,globals).crossAppend(((Sexp)(AtomConstants.CloseText)).crossCons(Compound.nil)))))),null,globals);
		}
		/// <summary>
		/// Accepts exactly one argument and binds it to P. Zero arguments, or two or more, yield
		/// the empty stream.
		/// </summary>
		public Flowable MatchYItem(Compound exp,Environment env,Globals globals)
		{
			Frame myframe =  PairFrame.nil;
			
			// True only when the list is non-empty and its tail is nil, which means exactly one
			// element.
			if( !(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				
				myframe = myframe.addBinding(new Binding(CommonSymbols.P,exp.car));
				
				return myframe;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			
		}
		public Flowable YItemBody(Environment env,Globals globals)
		{
			return YItemFormat(env,globals);
		}
		/// <summary>
		/// Formats the item bound to P through the callable that MUtils.the_sexecuting returns for
		/// GetExpr and FormatExpression. While First is not FALSE the prefix is EmptyText;
		/// otherwise it is SeparatorText.
		/// </summary>
		public Flowable YItemFormat(Environment env,Globals globals)
		{
			Flowable result = env.lookupVariable(CommonSymbols.StringAppend).apply((env.lookupVariable(CommonSymbols.First).getHead() != Globals.FALSE?AtomConstants.EmptyText:AtomConstants.SeparatorText).crossCons(MUtils.the_sexecuting(CommonSymbols.GetExpr,env.lookupVariable(CommonSymbols.FormatExpression)).apply(env.lookupVariable(CommonSymbols.P).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
			// Runs after the text is built, so only the item that saw First set gets the empty
			// prefix, and later items in the same run get SeparatorText.
			env.setVariable(CommonSymbols.First,Globals.FALSE).forceAllSolutions();
			return result;
		}
		/// <summary>
		/// Called between the X and Y mappings to restart separator handling; its EmptyText result
		/// becomes one element of the appended list.
		/// </summary>
		public Flowable ResetFirst(Environment env,Globals globals)
		{
			env.setVariable(CommonSymbols.First,Globals.TRUE).forceAllSolutions();
			
			return AtomConstants.EmptyText;
		}
		/// <summary>
		/// Same one-argument pattern as MatchYItem, also binding P.
		/// </summary>
		public Flowable MatchXItem(Compound exp,Environment env,Globals globals)
		{
			Frame myframe =  PairFrame.nil;
			
			if( !(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				
				myframe = myframe.addBinding(new Binding(CommonSymbols.P,exp.car));
				
				return myframe;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			
		}
		public Flowable XItemBody(Environment env,Globals globals)
		{
			return XItemFormat(env,globals);
		}
		/// <summary>
		/// Same formatting as YItemFormat, sharing the First flag with it; ResetFirst sets that
		/// flag again between the two lists.
		/// </summary>
		public Flowable XItemFormat(Environment env,Globals globals)
		{
			Flowable result = env.lookupVariable(CommonSymbols.StringAppend).apply((env.lookupVariable(CommonSymbols.First).getHead() != Globals.FALSE?AtomConstants.EmptyText:AtomConstants.SeparatorText).crossCons(MUtils.the_sexecuting(CommonSymbols.GetExpr,env.lookupVariable(CommonSymbols.FormatExpression)).apply(env.lookupVariable(CommonSymbols.P).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
			env.setVariable(CommonSymbols.First,Globals.FALSE).forceAllSolutions();
			return result;
		}
		/// <summary>
		/// Binds the same closure body to another environment; the constructor does not use
		/// globals, so null is passed.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ListRuleClosure(this.closureid,env,null);
		}
		
		/// <summary>
		/// When the arguments fit the pattern for closureid, the bindings are adjoined to the
		/// captured environment and the body's result is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
			
		{
			Flowable result = null;
			Flowable env_extension_result = null;
			switch(closureid)
			{
				
				case 2:
					
					env_extension_result = MatchYItem(args,env,globals);
					if(env_extension_result != KStream.theEmptyStream)
					{
						
						result = YItemBody(env.adjoin((Frame)env_extension_result.getHead()),globals);
						
					}
					break;
				
				case 1:
					
					env_extension_result = MatchXItem(args,env,globals);
					if(env_extension_result != KStream.theEmptyStream)
					{
						
						result = XItemBody(env.adjoin((Frame)env_extension_result.getHead()),globals);
						
					}
					break;
				
				// ToRes and GetStr take no arguments. An empty frame is adjoined so the body runs
				// in an extension of the captured environment, and any argument gives the empty
				// stream.
				case 3:
					
					if( args == Compound.nil)
					{
						env_extension_result = PairFrame.nil;
						result = ToResBody(env.adjoin((Frame)env_extension_result.getHead()),globals);
						
						
						
					}
					else
					{
						env_extension_result = KStream.theEmptyStream;
					}
					break;
				
				case 0:
					
					if( args == Compound.nil)
					{
						env_extension_result = PairFrame.nil;
						result = GetStrBody(env.adjoin((Frame)env_extension_result.getHead()),globals);
						
						
						
					}
					else
					{
						env_extension_result = KStream.theEmptyStream;
					}
					break;
			}
			
			// On a failed match, a call through Callxoperator gets the empty stream. Any other
			// symbol exp is returned unchanged, and anything else throws
			// OutOfTheLanguageException.
			if(env_extension_result == KStream.theEmptyStream)
			{
				
				if( exp == CommonSymbols.Callxoperator)
				{
					result = KStream.theEmptyStream;
					
				}
				else
				{
					
					if( exp is SymbolAtom)
					{
						result = exp;
						
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			
			return result;
		}
	}
	
	/// <summary>
	/// Matches an AmpToGs form whose two arguments are AmpPoint forms, binding the first form's
	/// arguments to X and the second's to Y.
	/// </summary>
	[Serializable]
	public  class ListRuleConstructor : TypeConstructor
	{
		
		/// <summary>
		/// Besides building the constructor, defines it under VbExpression in the given
		/// environment.
		/// </summary>
		public ListRuleConstructor(Environment e, Globals g): base(CommonSymbols.AmpToGs)
		{
			env=e;
			globals=g;
			type=CommonSymbols.VbExpression;
			e.defineVariable(CommonSymbols.VbExpression,this);
		}
		
		/// <summary>
		/// Also binds the new constructor under functor.
		/// </summary>
		public static Flowable Define(SymbolAtom functor,Environment env, Globals globals)
		{
			return env.defineVariable(functor,new ListRuleConstructor(env,globals));
		}
		
		/// <summary>
		/// Matches the first argument against X starting from an empty frame. For each resulting
		/// frame, call label 0 then continues with the remaining arguments. An empty argument list
		/// fails at once.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame myframe =  PairFrame.nil;
			
			if( exp != Compound.nil)
			{
				
				// The state array carries the remaining arguments, env and globals to MatchSecond,
				// which receives the frame from MatchX as arg.
				return MatchX(exp.car,myframe,env,globals).flatmap(new GenericInternalFunction(this,0, new object[]{exp.cdr,env,globals}));
				
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Requires exactly one argument left, so the whole form must have exactly two arguments.
		/// </summary>
		public Flowable MatchSecond(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			
			if( !(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				
				return MatchY(exp.car,cframe,env,globals);
				
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// If exp is not an AmpPoint form, nothing matches.
		/// </summary>
		public Flowable MatchY(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp,CommonSymbols.AmpPoint);
			
			if (exp != null)
			{
				return MatchYArgs(((Compound)exp).cdr,cframe,env,globals);
				
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchYArgs(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindY(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Wraps the whole argument list of the AmpPoint form in a SegmentAtom bound to Y and
		/// returns the extended frame.
		/// </summary>
		public Flowable BindY(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(CommonSymbols.Y,new SegmentAtom(exp,Compound.nil)));
		}
		
		public Flowable MatchX(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp,CommonSymbols.AmpPoint);
			
			if (exp != null)
			{
				return MatchXArgs(((Compound)exp).cdr,cframe,env,globals);
				
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchXArgs(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindX(exp,exp,cframe,env,globals);
		}
		
		public Flowable BindX(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(CommonSymbols.X,new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// The methods are installed only on the first run for an environment, while Type is
		/// defined on every run.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			if(!env.IsInitialized())
			{
				env.defineMethod(CommonSymbols.GetStr,new ListRuleClosure(0,env,globals));
				env.defineMethod(CommonSymbols.ToRes,new ListRuleClosure(3,env,globals));
				// Registers a second ToRes entry, this one backed by an AppendClosure.
				env.defineMethod(CommonSymbols.ToRes,new AppendClosure(0,env,globals));
				
			}
			// The list type argument is a one-element compound holding ListTypeName. It is built
			// on first use and cached in AtomConstants.ListTypeArgs for later calls.
			env.defineVariable(CommonSymbols.Type,env.lookupVariable(CommonSymbols.AmpType).apply((AtomConstants.ListTypeArgs != null ? AtomConstants.ListTypeArgs :AtomConstants.ListTypeArgs=new Compound(AtomConstants.ListTypeName,Compound.nil)),null,globals));
		}
		
		/// <summary>
		/// Continuation entry for the flatmap in match. Label 0 is the only label handled; any
		/// other label yields null.
		/// </summary>
		public override Flowable call(int label,Object[] state,Sexp arg){
			switch(label)
			{
				
				case 0:
					return MatchSecond((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				
			}
			
			return null;
			
		}}
	
	/// <summary>
	/// Closure bodies for simple rules: id 0 is GetStr and id 1 is ToRes, and both take no
	/// arguments.
	/// </summary>
	[Serializable]
	public  class SimpleRuleClosure : ClosureAtom
	{
		public int closureid = 0;
		public SimpleRuleClosure(int cid, Environment env, Globals globals)
			: base(env)
		{
			this.closureid =  cid;
		}
		
		
		/// <summary>
		/// Applies ArrowRes to Type, then passes StrValue and that result to SngValue.
		/// </summary>
		public Flowable ToResBody(Environment env,Globals globals)
		{
			return env.lookupVariable(CommonSymbols.SngValue).apply(env.lookupVariable(CommonSymbols.StrValue).crossCons(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.Type).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
		}
		/// <summary>
		/// A simple rule contributes no text of its own and always yields EmptyText.
		/// </summary>
		public Flowable GetStrBody(Environment env,Globals globals)
		{
			return AtomConstants.EmptyText;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			return new SimpleRuleClosure(this.closureid,env,null);
		}
		
		/// <summary>
		/// Same dispatch and failure handling as ListRuleClosure.apply, for ids 0 and 1.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
			
		{
			Flowable result = null;
			Flowable env_extension_result = null;
			switch(closureid)
			{
				
				case 1:
					
					if( args == Compound.nil)
					{
						env_extension_result = PairFrame.nil;
						result = ToResBody(env.adjoin((Frame)env_extension_result.getHead()),globals);
						
						
						
					}
					else
					{
						env_extension_result = KStream.theEmptyStream;
					}
					break;
				
				case 0:
					
					if( args == Compound.nil)
					{
						env_extension_result = PairFrame.nil;
						result = GetStrBody(env.adjoin((Frame)env_extension_result.getHead()),globals);
						
						
						
					}
					else
					{
						env_extension_result = KStream.theEmptyStream;
					}
					break;
			}
			
			if(env_extension_result == KStream.theEmptyStream)
			{
				
				if( exp == CommonSymbols.Callxoperator)
				{
					result = KStream.theEmptyStream;
					
				}
				else
				{
					
					if( exp is SymbolAtom)
					{
						result = exp;
						
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			
			return result;
		}
	}
	
	/// <summary>
	/// Matches an AmpSngValue form with exactly one argument and binds that argument to StrValue.
	/// </summary>
	[Serializable]
	public  class SimpleRuleConstructor : TypeConstructor
	{
		
		/// <summary>
		/// Like ListRuleConstructor, defines itself under VbExpression in the environment it is
		/// given.
		/// </summary>
		public SimpleRuleConstructor(Environment e, Globals g): base(CommonSymbols.AmpSngValue)
		{
			env=e;
			globals=g;
			type=CommonSymbols.VbExpression;
			e.defineVariable(CommonSymbols.VbExpression,this);
		}
		
		public static Flowable Define(SymbolAtom functor,Environment env, Globals globals)
		{
			return env.defineVariable(functor,new SimpleRuleConstructor(env,globals));
		}
		
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame myframe =  PairFrame.nil;
			
			if( !(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				
				myframe = myframe.addBinding(new Binding(CommonSymbols.StrValue,exp.car));
				
				return myframe;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			
		}
		public override void execbody(Environment env, Globals globals)
		{
			if(!env.IsInitialized())
			{
				env.defineMethod(CommonSymbols.GetStr,new SimpleRuleClosure(0,env,globals));
				env.defineMethod(CommonSymbols.ToRes,new SimpleRuleClosure(1,env,globals));
				
			}
			// Type comes from applying AmpSingle to an empty argument list.
			env.defineVariable(CommonSymbols.Type,env.lookupVariable(CommonSymbols.AmpSingle).apply((Compound)Compound.nil,null,globals));
		}
	}
}
