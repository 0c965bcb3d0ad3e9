/*
 * Defines a type constructor whose instances match an item followed by its index arguments, and a
 * closure class that supplies the type's setter and string methods. PatternType.match binds Item
 * to the first argument and Indexes to a segment of the rest. execbody installs the BindingClosure
 * methods and sets four default variables. Each BindingClosure dispatches on closureid: ids 1 to 3
 * bind a single argument in a temporary frame and store it into a variable, while id 0 builds a
 * string from the bound item and indexes. Argument lists that do not fit fall back to the empty
 * stream, the calling symbol or an exception.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

using Zenletia.VBUpgrade.Rules;

namespace Zenletia.VBUpgrade.Rules
{
	[ Serializable ]
	public class BindingClosure : ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a list of exactly one element, which is bound to NewType in a fresh
		/// frame. An empty list, or one with two or more elements, yields the empty stream, which
		/// apply treats as a mismatch.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame tempFrame = PairFrame.nil;

			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				tempFrame = tempFrame.addBinding(new Binding(CommonSymbols.NewType, (Flowable)exp.car));
				return tempFrame;
			}
			
			return KStream.theEmptyStream;
		}
			
		/// <summary>
		/// Runs in the environment extended by the frame from BindFirstArgument, so NewType
		/// resolves to the argument, which is then stored in Type.
		/// </summary>
		public Flowable AssignFirstArgument(Environment env, Globals globals)
		{
			return env.setVariable(CommonSymbols.Type,
			            env.lookupVariable(CommonSymbols.NewType));
		}
		/// <summary>
		/// Applies the same one-element check as BindFirstArgument, but binds the argument to
		/// Value.
		/// </summary>
		public Flowable BindSecondArgument(Compound exp, Environment env, Globals globals)
		{
			Frame tempFrame = PairFrame.nil;

			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				tempFrame = tempFrame.addBinding(new Binding(CommonSymbols.Value, (Flowable)exp.car));
				return tempFrame;
			}
			
			return KStream.theEmptyStream;
		}
			
		/// <summary>
		/// Overwrites the FALSE default that execbody gives IsOutParam with the argument bound as
		/// Value.
		/// </summary>
		public Flowable AssignSecondArgument(Environment env, Globals globals)
		{
			return env.setVariable(CommonSymbols.IsOutParam,
			            env.lookupVariable(CommonSymbols.Value));
		}
		/// <summary>
		/// Matches BindSecondArgument step for step; apply uses it for id 1.
		/// </summary>
		public Flowable BindSecondArgumentCopy(Compound exp, Environment env, Globals globals)
		{
			Frame tempFrame = PairFrame.nil;

			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				tempFrame = tempFrame.addBinding(new Binding(CommonSymbols.Value, (Flowable)exp.car));
				return tempFrame;
			}
			
			return KStream.theEmptyStream;
		}
			
		/// <summary>
		/// Stores the argument bound as Value into IsRefParam.
		/// </summary>
		public Flowable AssignFromSecondArgument(Environment env, Globals globals)
		{
			return env.setVariable(CommonSymbols.IsRefParam,
			            env.lookupVariable(CommonSymbols.Value));
		}
		public Flowable ExpandSegments(Environment env, Globals globals)
		{
			// Passes four pieces to StringAppend: the item formatted by FormatExpression's
			// GetExpr, IndexOpen, the formatted result of applying AmpParamList to the Indexes
			// segment, and IndexClose. After a match on (a 1 2), the item is a and the indexes are
			// (1 2).
			return env.lookupVariable(CommonSymbols.StringAppend).apply(MUtils.the_sexecuting(CommonSymbols.GetExpr, env.lookupVariable(CommonSymbols.FormatExpression)).apply(env.lookupVariable(CommonSymbols.Item).crossCons(Compound.nil),null,globals).crossCons(AtomConstants.IndexOpen.crossCons(MUtils.the_sexecuting(CommonSymbols.GetExpr, env.lookupVariable(CommonSymbols.FormatExpression)).apply(env.lookupVariable(CommonSymbols.AmpParamList).apply(env.lookupVariable(CommonSymbols.Indexes).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(AtomConstants.IndexClose.crossCons(Compound.nil)))),null,globals);
		}

		/// <summary>
		/// Selects the behaviour in apply: 0 builds the string, 1 sets IsRefParam, 2 sets
		/// IsOutParam and 3 sets Type.
		/// </summary>
		public int closureid = 0;

		public  BindingClosure(int cid, Environment env, Globals globals):base(env) 
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args,Flowable exp, Globals globals)
		{
			Flowable res = null;
			Flowable nenv = null;
			switch(closureid){
				case 3 : 
				nenv = BindFirstArgument(args,env,globals);
				if(nenv != KStream.theEmptyStream)
				{
					res = AssignFirstArgument(env.adjoin((Frame)nenv.getHead()),globals);
				}
				break;
				case 2 : 
				nenv = BindSecondArgument(args,env,globals);
				if(nenv != KStream.theEmptyStream)
				{
					res = AssignSecondArgument(env.adjoin((Frame)nenv.getHead()),globals);
				}
				break;
				case 1 : 
				nenv = BindSecondArgumentCopy(args,env,globals);
				if(nenv != KStream.theEmptyStream)
				{
					res = AssignFromSecondArgument(env.adjoin((Frame)nenv.getHead()),globals);
				}
				break;
				case 0 : 
				// The string method takes no arguments, so any argument counts as a mismatch.
				if( args == Compound.nil )
				{
					// An empty frame is adjoined so that ExpandSegments resolves the same bindings
					// as the closure's environment.
					nenv = PairFrame.nil;
					res = ExpandSegments(env.adjoin((Frame)nenv.getHead()),globals);
				}
				else 
					nenv = KStream.theEmptyStream;
				break;
			}
			// On a mismatch, a call made through Callxoperator yields the empty stream, a symbol
			// expression is returned unchanged, and anything else raises
			// OutOfTheLanguageException.
			if(nenv == KStream.theEmptyStream)
			{
				if(exp == CommonSymbols.Callxoperator)
				{
					res = KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
				{
					res = exp;
				}
				else 
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return res;
		}

		/// <summary>
		/// Keeps closureid but binds the copy to the given environment; globals is not stored
		/// because apply receives it on each call.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new BindingClosure(closureid,env,null);	
		}
	}
	
	[ Serializable ]
	public class PatternType : TypeConstructor
	{
		public static Flowable DefinePatternType(SymbolAtom functor,Environment env,Globals globals)
		{
			return env.defineVariable( functor, new PatternType(env,globals));
		}
		
		public override void execbody(Environment env, Globals globals)
		{
			if(!env.IsInitialized())
			{
				env.defineMethod(CommonSymbols.GetStr,new BindingClosure(0, env, globals));
				env.defineMethod(CommonSymbols.SetIsRefParam,new BindingClosure(1, env, globals));
				env.defineMethod(CommonSymbols.SetIsOutParam,new BindingClosure(2, env, globals));
				env.defineMethod(CommonSymbols.SetType,new BindingClosure(3, env, globals));
				env.defineMethod(CommonSymbols.GetType,new RuleClosure2(0, env, globals));
				env.defineMethod(CommonSymbols.GetIdxParam,new RuleClosure2(1, env, globals));
				env.defineMethod(CommonSymbols.GetIdxParam,new RuleClosure2(2, env, globals));
				env.defineMethod(CommonSymbols.Lprint,new RuleClosure2(3, env, globals));
				env.defineMethod(CommonSymbols.ToRes,new ToResClosure(0, env, globals));
			}
			
			// These defaults are set on every execbody call, even when the methods above are
			// already installed.
			env.defineVariable(CommonSymbols.IsRefParam, Globals.FALSE);
			env.defineVariable(CommonSymbols.IsOutParam, Globals.FALSE);
			env.defineVariable(CommonSymbols.Ind, AtomConstants.DefaultInd);
			env.defineVariable(CommonSymbols.Type, AtomConstants.DefaultType);
		}
		/// <summary>
		/// Fails on an empty list. Otherwise the first element becomes Item, and the remaining
		/// elements, possibly none, are handed on as the segment.
		/// </summary>
		public override Flowable match(Compound exp,Environment env,Globals globals)
		{
			Frame tempFrame = PairFrame.nil;

			if (exp != Compound.nil)
			{
				tempFrame = tempFrame.addBinding(new Binding(CommonSymbols.Item, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BuildSegmentFrame(exp, exp, tempFrame,
			                       env, globals);
		}

		public Flowable BuildSegmentFrame (Compound exp,
		                                            Compound iseg,
		                                            Frame cframe, Environment env,Globals globals)
		{
			// Binds Indexes to a SegmentAtom that spans all of exp up to nil, and returns the
			// extended frame as the match result.
			return cframe = cframe.addBinding(new Binding(CommonSymbols.Indexes,
			                                              (Flowable)new SegmentAtom(exp,
			                                                                       (Compound)Compound.nil)));
		}
		
		/// <summary>
		/// Registers the new instance under VbIdentifier in the given environment as well as
		/// returning it.
		/// </summary>
		public PatternType(Environment e,Globals g)
		:base(CommonSymbols.AmpValinarray)
		{
			env = e;
			globals = g;
			type = CommonSymbols.VbIdentifier;
			e.defineVariable(CommonSymbols.VbIdentifier,this);
		}
	}
}
