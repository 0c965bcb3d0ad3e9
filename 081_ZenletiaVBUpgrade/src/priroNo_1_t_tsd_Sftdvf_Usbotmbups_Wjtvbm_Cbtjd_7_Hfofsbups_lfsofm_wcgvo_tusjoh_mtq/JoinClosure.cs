/*
 * Rewrites a call to one of four string operations into a new expression built from helpers looked
 * up in the environment, with closureid choosing the rule. apply first matches the argument list
 * into a frame of bindings, or into KStream.theEmptyStream when the shape is wrong. A matched
 * frame is adjoined to the closure's env and handed to one of the Build or Compute methods, which
 * read the bindings back and assemble the output. In CallXOperatorSymbol mode, rules 0 to 2 go
 * through flatmap instead, which reaches call with the same number as its label. The cached
 * compounds in Constants are static state, filled on first use and reused by every instance.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_wcgvo_tusjoh_mtq
{
	/// <summary>
	/// Each instance holds one rule number in closureid and the environment passed to the base
	/// class, which apply extends with the matched bindings.
	/// </summary>
	[Serializable]
	public class JoinClosure : ClosureAtom
	{
		/// <summary>
		/// Matcher for rule 3 that needs exactly two arguments, binding the first to SizeSymbol and
		/// the second to CharSymbol; any other count gives the empty stream, so apply takes its
		/// fallback.
		/// </summary>
		public Flowable BuildJoinFrame(Compound exp,Environment env,Globals globals)
		{
			Frame cframe;
			cframe = PairFrame.nil;
			if (exp.Length()==2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.SizeSymbol,(Flowable)(exp).car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.CharSymbol,(Flowable)(exp).car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Emits unquote applied to dot(id(StringUtilText), id(PadText)) and param(res(Char),
		/// res(Size)), so the output lists the second matched argument before the first.
		/// </summary>
		public Flowable ComputeJoin(Environment env,Globals globals)
		{
			Flowable unquote;
			Flowable blarg;
			Flowable cadr;
			Compound blurg;
			Flowable cons;
			Flowable cdr;
			unquote = (env).lookupVariable(Symbols.CallSymbol);
			blarg = (env).lookupVariable(Symbols.DotSymbol);
			cadr = (env).lookupVariable(Symbols.IdSymbol);
			// CachedCompound4 is the one-element list (StringUtilText) and is also read by
			// BuildFlaggedJoin, so changing it changes both rules.
			if (Constants.CachedCompound4 == null) blurg = Constants.CachedCompound4=new Compound((Sexp)Constants.StringUtilText,(Compound)Compound.nil); else blurg = Constants.CachedCompound4;
			cons = (Flowable)cadr.apply(blurg, null, globals);
			cdr = (Flowable)(env).lookupVariable(Symbols.IdSymbol);
			return unquote.apply(((Flowable)blarg).apply(((Flowable)cons).crossCons(((Flowable)cdr).apply(((Constants.CachedCompound1==null)?Constants.CachedCompound1=new Compound((Sexp)Constants.PadText,(Compound)Compound.nil):Constants.CachedCompound1), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(((Flowable)(env).lookupVariable(Symbols.ParamSymbol)).apply(((Flowable)(env).lookupVariable(Symbols.ResSymbol)).apply(((Flowable)(env).lookupVariable(Symbols.CharSymbol)).crossCons((Flowable)Compound.nil), null, globals).crossCons(((Flowable)(env).lookupVariable(Symbols.ResSymbol)).apply(((Flowable)(env).lookupVariable(Symbols.SizeSymbol)).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
		}
		/// <summary>
		/// Callback for the GenericInternalFunction built in apply, where label equals the
		/// closureid that created it and the head of arg is taken as a frame of bindings. Label 3
		/// has no case because rule 3 never uses flatmap.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg)
		{
			Flowable result=null;
			switch(label){
				case 2:
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult before use, so the last one stays visible
					// there after the call returns.
					InternalFunction.addjoinresult = env.adjoin((Frame)(arg).getHead());
					result = BuildTaggedJoin(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame)(arg).getHead());
					result = BuildFlaggedJoin(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 0:
					InternalFunction.addjoinresult = env.adjoin((Frame)(arg).getHead());
					result = BuildMarkedJoin(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Rule selector read by apply: 0 pairs VbLowerCaseSymbol with ToLowerCaseText, 1 pairs
		/// VbProperCaseSymbol with ProperCaseText, 2 pairs VbUpperCaseSymbol with ToUpperCaseText,
		/// and 3 uses the two-argument Size and Char frame.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// globals is not stored; only cid and the base env are kept, which lets getcopy pass null.
		/// </summary>
		public JoinClosure(int cid,Environment env,Globals globals):base(env)
		{
			closureid=cid;
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable result=null;
			Flowable input=null;
			switch(closureid){
				case 2:
					input = ParseTaggedOperand(args, env, globals);
					if((input != KStream.theEmptyStream ))
					{
						// Outside CallXOperatorSymbol mode the head of the matched input is used
						// directly; in that mode every element of the stream is expanded through
						// call with label 2.
						if((exp != Symbols.CallXOperatorSymbol ))
						{
							result = BuildTaggedJoin(((env).adjoin((Frame)(input).getHead())), globals);
						}
						else
						{
							result = input.flatmap(new GenericInternalFunction(this,2,new object[] { globals }));
						}
					}
					break;
				case 1:
					input = ParseFlaggedOperand(args, env, globals);
					if((input != KStream.theEmptyStream ))
					{
						if((exp != Symbols.CallXOperatorSymbol ))
						{
							result = BuildFlaggedJoin(((env).adjoin((Frame)(input).getHead())), globals);
						}
						else
						{
							result = input.flatmap(new GenericInternalFunction(this,1,new object[] { globals }));
						}
					}
					break;
				case 0:
					input = ParseMarkedOperand(args, env, globals);
					if((input != KStream.theEmptyStream ))
					{
						if((exp != Symbols.CallXOperatorSymbol ))
						{
							result = BuildMarkedJoin(((env).adjoin((Frame)(input).getHead())), globals);
						}
						else
						{
							result = input.flatmap(new GenericInternalFunction(this,0,new object[] { globals }));
						}
					}
					break;
				case 3:
					input = BuildJoinFrame(args, env, globals);
					if((input != KStream.theEmptyStream ))
					{
						result = ComputeJoin(((env).adjoin((Frame)(input).getHead())), globals);
					}
					break;
			}
			// Fallback when matching failed: in CallXOperatorSymbol mode the result is the empty
			// stream, a symbol exp is returned unchanged, and any other exp raises
			// OutOfTheLanguageException.
			if((input == KStream.theEmptyStream ))
			{
				if((exp == Symbols.CallXOperatorSymbol ))
				{
					result = KStream.theEmptyStream;
				}
				else if((exp is SymbolAtom ))
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Matches the shape (str F) for rule 2. The first argument is bound to StrSymbol, and F
		/// goes on to the functor check.
		/// </summary>
		public Flowable ParseTaggedOperand(Compound exp,Environment env,Globals globals)
		{
			Frame cframe;
			cframe = PairFrame.nil;
			if (exp!=Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.StrSymbol,(Flowable)(exp).car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// With args (a b c), exp is (b c) here and exp.cdr is (c), so the match fails; with
			// (a) exp is nil and it fails too; with (a b), exp is (b) and b is checked.
			if ( exp == Compound.nil || exp.cdr != Compound.nil )  return KStream.theEmptyStream;
			return CheckTaggedFunctor((exp).car, cframe, env, globals);
		}
		/// <summary>
		/// wfeFunctorCheckExpression yields null when the expression does not match
		/// VbUpperCaseSymbol. A non-null result is cast to Compound, and its tail is passed on.
		/// </summary>
		public Flowable CheckTaggedFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.VbUpperCaseSymbol)) != null)
			{
				return FinishTaggedFrame(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only an empty tail, so the functor may carry no arguments. The frame returned
		/// then holds just the Str binding.
		/// </summary>
		public Flowable FinishTaggedFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if ( exp == Compound.nil ) return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Builds unquote applied to the list (res(Str), id(ToUpperCaseText), param()), where each
		/// head is the value bound to that symbol in env; each crossCons chain ends in Compound.nil
		/// to form these lists.
		/// </summary>
		public Flowable BuildTaggedJoin(Environment env,Globals globals)
		{
			Flowable unquote;
			Flowable blarg;
			Flowable cddr;
			Compound blurg;
			unquote = (env).lookupVariable(Symbols.CallSymbol);
			blarg = (env).lookupVariable(Symbols.ResSymbol).apply((env).lookupVariable(Symbols.StrSymbol).crossCons((Flowable)Compound.nil), null, globals);
			cddr = (env).lookupVariable(Symbols.IdSymbol);
			if (Constants.CachedCompound2 == null) blurg = Constants.CachedCompound2=new Compound((Sexp)Constants.ToUpperCaseText,(Compound)Compound.nil); else blurg = Constants.CachedCompound2;
			return unquote.apply(((Flowable)blarg).crossCons(((Flowable)cddr).apply(blurg, null, globals).crossCons(((Flowable)(env).lookupVariable(Symbols.ParamSymbol)).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil))), null, globals);
		}
		/// <summary>
		/// Same shape check as ParseTaggedOperand, but F must match VbProperCaseSymbol.
		/// </summary>
		public Flowable ParseFlaggedOperand(Compound exp,Environment env,Globals globals)
		{
			Frame cframe;
			cframe = PairFrame.nil;
			if (exp!=Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.StrSymbol,(Flowable)(exp).car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ( exp == Compound.nil || exp.cdr != Compound.nil )  return KStream.theEmptyStream;
			return CheckFlaggedFunctor((exp).car, cframe, env, globals);
		}
		public Flowable CheckFlaggedFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.VbProperCaseSymbol)) != null)
			{
				return FinishFlaggedFrame(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable FinishFlaggedFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if ( exp == Compound.nil ) return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Unlike the tagged and marked forms, the string sits inside the ParamSymbol call:
		/// dot(id(StringUtilText), id(ProperCaseText)) is paired with param(res(Str)).
		/// </summary>
		public Flowable BuildFlaggedJoin(Environment env,Globals globals)
		{
			Flowable unquote;
			Flowable blarg;
			Flowable cddr;
			Compound blurg;
			Flowable cons;
			Flowable cdr;
			unquote = (env).lookupVariable(Symbols.CallSymbol);
			blarg = (env).lookupVariable(Symbols.DotSymbol);
			cddr = (env).lookupVariable(Symbols.IdSymbol);
			if (Constants.CachedCompound4 == null) blurg = Constants.CachedCompound4=new Compound((Sexp)Constants.StringUtilText,(Compound)Compound.nil); else blurg = Constants.CachedCompound4;
			cons = (Flowable)cddr.apply(blurg, null, globals);
			cdr = (Flowable)(env).lookupVariable(Symbols.IdSymbol);
			return unquote.apply(((Flowable)blarg).apply(((Flowable)cons).crossCons(((Flowable)cdr).apply(((Constants.CachedCompound3==null)?Constants.CachedCompound3=new Compound((Sexp)Constants.ProperCaseText,(Compound)Compound.nil):Constants.CachedCompound3), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(((Flowable)(env).lookupVariable(Symbols.ParamSymbol)).apply(((Flowable)(env).lookupVariable(Symbols.ResSymbol)).apply(((Flowable)(env).lookupVariable(Symbols.StrSymbol)).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
		}
		/// <summary>
		/// Same shape check as ParseTaggedOperand, but F must match VbLowerCaseSymbol.
		/// </summary>
		public Flowable ParseMarkedOperand(Compound exp,Environment env,Globals globals)
		{
			Frame cframe;
			cframe = PairFrame.nil;
			if (exp!=Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.StrSymbol,(Flowable)(exp).car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ( exp == Compound.nil || exp.cdr != Compound.nil )  return KStream.theEmptyStream;
			return CheckMarkedFunctor((exp).car, cframe, env, globals);
		}
		public Flowable CheckMarkedFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.VbLowerCaseSymbol)) != null)
			{
				return FinishMarkedFrame(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable FinishMarkedFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if ( exp == Compound.nil ) return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same shape as BuildTaggedJoin, differing only in the cached (ToLowerCaseText) list held
		/// in CachedCompound5.
		/// </summary>
		public Flowable BuildMarkedJoin(Environment env,Globals globals)
		{
			Flowable unquote;
			Flowable blarg;
			Flowable cadr;
			Compound blurg;
			unquote = (env).lookupVariable(Symbols.CallSymbol);
			blarg = (env).lookupVariable(Symbols.ResSymbol).apply((env).lookupVariable(Symbols.StrSymbol).crossCons((Flowable)Compound.nil), null, globals);
			cadr = (env).lookupVariable(Symbols.IdSymbol);
			if (Constants.CachedCompound5 == null) blurg = Constants.CachedCompound5=new Compound((Sexp)Constants.ToLowerCaseText,(Compound)Compound.nil); else blurg = Constants.CachedCompound5;
			return unquote.apply(((Flowable)blarg).crossCons(((Flowable)cadr).apply(blurg, null, globals).crossCons(((Flowable)(env).lookupVariable(Symbols.ParamSymbol)).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil))), null, globals);
		}
		/// <summary>
		/// Rebinds the same rule to another environment; globals is null because the constructor
		/// ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new JoinClosure(this.closureid,env,null);
		}
	}
}
