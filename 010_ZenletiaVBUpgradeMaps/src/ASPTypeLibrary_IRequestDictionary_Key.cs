/*
 * Handles a call whose argument must be a COLLECTSOW form with exactly two operands, binding them
 * to ELANGOF0 and VSTYPEOW; any other shape returns Compound.nil. ApplyKey applies VSNAME to
 * ELANGOF0 to get a stream of candidate argument lists, and each list must hold exactly one
 * element, which is bound to ELANGOF1. A single candidate goes straight to EvaluateKey. Several
 * candidates are handled through flatmap and a GenericInternalFunction that calls back into call
 * with label 0 and an {env, globals} state array.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Variables = Zenletia.VBUpgrade.Maps.xxxx;
using Constants = Zenletia.VBUpgrade.Maps.xxxxx;
namespace Zenletia.VBUpgrade.Maps
{
	[Serializable()]
	public class ASPTypeLibrary_IRequestDictionary_Key : ClosureAtom
	{

		public ASPTypeLibrary_IRequestDictionary_Key( Environment env)
			: base(env)
		{
		}
		public override Flowable apply( Compound args,  Flowable exp,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Environment env = null;
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Variables.VOWNAME, args, this.env);
			return MatchIndex(env, globals);
		}
		public  Flowable MatchIndex( Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
					Sexp index_obj = env.lookupVariable(Variables.VOWNAME).getHead();
		Flowable match = null;
		Frame cframe = PairFrame.nil;
		// The assignment inside the test keeps the frame so its head can be adjoined below.
		if ((match = MatchCollection(index_obj, cframe, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) match.getHead());
			return  ApplyKey(env, globals);
		}
		else
		{
			match = PairFrame.nil;
			return Compound.nil;
		}
		}
		public  Flowable ApplyKey( Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable var_name = env.lookupVariable(Variables.VSNAME).apply(env.lookupVariable(Variables.ELANGOF0).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil);
			Flowable element = MatchElement((Compound) var_name.getHead(), env, globals);
			// Only the head of var_name is matched here. In the multi-candidate branch, the other
			// elements are matched later inside call.
			bool hasKey = element != KStream.theEmptyStream;
			if (! hasKey)
			{
				throw new OutOfTheLanguageException((Flowable) Constants.EMAPOUTLANGUAGE);
			}else if (var_name.isSingletonStream())
			{
				return EvaluateKey(env.adjoin((Frame) element.getHead()), globals);
			}else
			{
			Flowable names = var_name;
			ASPTypeLibrary_IRequestDictionary_Key _this = this;
			int label = 0;
			// The label and the state order must match call: case 0 casts state[0] to Environment
			// and state[1] to Globals.
			Object[] state = new object[2] { env, globals };
			return names.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_this, label, state));
			}
		
		}
		public  Flowable EvaluateKey( Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable result = null;
			// Nested calls run inside out: ELANGOF1 goes to KEYSOW, then KEYCOUNTOW, then MSSIZE.
			// The result is discarded, and forceAllSolutions makes the whole stream evaluate
			// before the next step.
			env.lookupVariable(Variables.MSSIZE).apply(env.lookupVariable(Variables.KEYCOUNTOW).apply(env.lookupVariable(Variables.KEYSOW).apply(env.lookupVariable(Variables.ELANGOF1).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals).forceAllSolutions();
			// SDECLARE receives the two-element list (VN0 COMMA_OP); it is also forced and its
			// result discarded.
			env.lookupVariable(Variables.SDECLARE).apply(env.lookupVariable(Variables.VN0).crossCons(((Sexp) Constants.COMMA_OP).crossCons(Compound.nil)), (Flowable) null, globals).forceAllSolutions();
			Flowable _p1 =  env.lookupVariable(Variables.MSSIZE);
			Compound _p2 =  Constants.VN0SIZELIST;
			// Lazy cache on Constants, built on the first call and shared afterwards.
			if (_p2 == null)
			{
				_p2 = new Compound((Sexp) Constants.VN0sizeSIZE, (Compound) Compound.nil);
				Constants.VN0SIZELIST = _p2;
			}
			_p1.apply(_p2, (Flowable) null, globals).forceAllSolutions();
			Flowable applyItem = env.lookupVariable(Variables.APPLYOW);
			Flowable item = env.lookupVariable(Variables.OOWITEMOW).apply(env.lookupVariable(Variables.ELANGOF0).crossCons(Compound.nil), (Flowable) null, globals);
			Flowable array = env.lookupVariable(Variables.ARRAYOOW);
			Compound arrayArgs = Constants.VN0LIST;
			if (arrayArgs == null)
			{
				arrayArgs = new Compound((Sexp) Constants.VN0ATOM, (Compound) Compound.nil);
				Constants.VN0LIST = arrayArgs;
			}
			 // APPLYOW receives a two-element list: the OOWITEMOW result for ELANGOF0, then
			 // ARRAYOOW applied to the cached VN0 list.
			 result =  applyItem.apply(item.crossCons(array.apply(arrayArgs, (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
			return result;
				
		}
		public  Flowable MatchElement( Compound exp,  Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
					Frame cframe = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(Variables.ELANGOF1,(Flowable)exp.car));
			return cframe;
		}
		else
		{
		return KStream.theEmptyStream;
		}
		
		}
		public  Flowable MatchCollection( Sexp exp,  Frame cframe,  Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
					// A non-null return is treated as a compound whose cdr holds the operands;
					// null means the functor check failed.
					if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Variables.COLLECTSOW)) != null)
		{
			return MatchCollectionArgs(((Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
		return KStream.theEmptyStream;
		}
		
		}
		public  Flowable MatchCollectionArgs( Compound exp,  Frame cframe,  Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two operands are required, e.g. (COLLECTSOW x t) binds ELANGOF0 to x and
			// VSTYPEOW to t; one or three operands yield the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Variables.ELANGOF0,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Variables.VSTYPEOW,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		
		}
		override public Flowable call(  int label,  Object[] state,  Sexp arg)
		{
			Flowable ret;
			switch (label)
			{
				case 0:
				// Each candidate from the flatmap is matched to ELANGOF1 against the saved
				// environment and then evaluated like the single-candidate case.
				ret =  EvaluateKey(((Environment)state[0]).adjoin((Frame) MatchElement((Compound)(arg), (Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]).getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
				default:
				{
					// Any label other than 0 returns null.
					ret = null;
					break;
				}
			}
return ret;
		
		}
	}





}
