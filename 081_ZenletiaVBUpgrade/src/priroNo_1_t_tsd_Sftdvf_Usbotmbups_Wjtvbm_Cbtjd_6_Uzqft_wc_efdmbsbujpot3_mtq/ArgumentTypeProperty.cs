/*
 * Registers pattern-matching objects in an environment and tests expressions against them.
 * PairTypeConstructor binds itself under SymbolType when built. On the first run of its body it
 * installs SolverClosure ids 0 and 1 as methods. It matches two-element compounds by binding
 * FirstElement and SecondElement, which are the symbols SolverClosure's Evaluate reads. Each
 * Property class registers under its type symbol, and its smatch answers with an empty frame or
 * the empty stream.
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
	public class PairTypeConstructor:TypeConstructor
	{
		public static Flowable DefineTypeConstructor(SymbolAtom functor, Environment env, Globals globals)
		{
			// One call defines two names, because the constructor also binds SymbolType in env.
			return env.defineVariable(functor,new PairTypeConstructor(env,globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			// The methods are defined only while env is not initialized: id 0 for DefaultMethod
			// and id 1 for EvaluateMethod.
			if(!env.IsInitialized())
			{
				env.defineMethod(SymbolCatalog.DefaultMethod,new SolverClosure(0,env,globals));
				env.defineMethod(SymbolCatalog.EvaluateMethod,new SolverClosure(1,env,globals));
			}
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe=PairFrame.nil;
			// For (a b) the frame gets FirstElement=a and SecondElement=b, while (a) or (a b c)
			// give the empty stream, meaning no match.
			if(exp.Length()==2)
			{
				cframe=cframe.addBinding(new Binding(SymbolCatalog.FirstElement,exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(SymbolCatalog.SecondElement,exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public PairTypeConstructor(Environment e, Globals g):base(SymbolCatalog.ListKey)
		{
			this.env=e;
			this.globals=g;
			this.type=SymbolCatalog.SymbolType;
			e.defineVariable(SymbolCatalog.SymbolType,this);
		}
	}
	[Serializable]
	public class ArgumentTypeProperty:Property
	{
		/// <summary>
		/// Yields the frame when exp is of BaseKind, interleaved with a deferred SymbolKind check.
		/// That check is a GenericPromise with label 0, which reaches call with exp, the frame, env
		/// and globals in that order.
		/// </summary>
		public Flowable InterleaveTypeCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame savedFrame=cframe;
			Flowable cumul=null;
			cumul= CheckBaseType(exp,cframe,env,globals);
			var candidates=cumul;
			return candidates.interleave(new GenericPromise(this,0,exp,savedFrame,env,globals));
		}
		public Flowable CheckType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!AMHelper.isType(SymbolCatalog.SymbolKind,exp,env,globals))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		public Flowable CheckBaseType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!AMHelper.isType(SymbolCatalog.BaseKind,exp,env,globals))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		/// <summary>
		/// Label 0 is the only case, and any other label returns null. The state casts must follow
		/// the order used in InterleaveTypeCheck.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret=null;
			switch(label)
			{
			case  0:
				ret= CheckType((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;
			}
			return ret;
		}
		public ArgumentTypeProperty(Environment e, Globals g)
		{
			this.env=e;
			this.globals=g;
			this.type=SymbolCatalog.ArgumentType;
			this.env.defineVariable(SymbolCatalog.ArgumentType,this);
		}
		/// <summary>
		/// Starts from the empty frame, so a successful match carries no bindings.
		/// </summary>
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable psol=null;
			Frame cframe=PairFrame.nil;
			psol=InterleaveTypeCheck(exp,cframe,env,globals);
			return psol;
		}
	}
	[Serializable]
	public class SymbolTypeProperty:Property
	{
		public SymbolTypeProperty(Environment e, Globals g)
		{
			this.env=e;
			this.globals=g;
			this.type=SymbolCatalog.SymbolType;
			this.env.defineVariable(SymbolCatalog.SymbolType,this);
		}
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable psol=null;
			Frame cframe=PairFrame.nil;
			// Rejects any expression not of SymbolKind; otherwise the answer is the empty frame.
			if(!AMHelper.isType(SymbolCatalog.SymbolKind,exp,env,globals))
			{
				return KStream.theEmptyStream;
			}
			psol=cframe;
			return psol;
		}
	}
	[Serializable]
	public class FormTypeProperty:Property
	{
		public FormTypeProperty(Environment e, Globals g)
		{
			this.env=e;
			this.globals=g;
			this.type=SymbolCatalog.FormType;
			this.env.defineVariable(SymbolCatalog.FormType,this);
		}
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable psol=null;
			Frame cframe=PairFrame.nil;
			// Accepts the same expressions as SymbolTypeProperty, those of SymbolKind.
			if(!AMHelper.isType(SymbolCatalog.SymbolKind,exp,env,globals))
			{
				return KStream.theEmptyStream;
			}
			psol=cframe;
			return psol;
		}
	}
}
