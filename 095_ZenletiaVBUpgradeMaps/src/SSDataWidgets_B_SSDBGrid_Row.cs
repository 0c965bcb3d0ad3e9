/*
 * Rewrites a matched expression into a new expression tree by trying two pattern rules in order.
 * The first rule accepts a DotModifier form with exactly two operands. The second accepts an
 * AndAssignModifier form holding a two-operand DotModifier form followed by exactly one more
 * operand. Matchers bind X, Y and Z into a frame, and the chosen rule builds its output from those
 * bindings; if neither rule matches, Compound.nil is returned.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{
	[Serializable]
	public class SSDataWidgets_B_SSDBGrid_Row:ClosureAtom
	{
		public SSDataWidgets_B_SSDBGrid_Row(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env;
			// The arguments are bound to ExpressionSymbol in the captured environment, and
			// ExecuteRule reads that binding back.
			env=MUtils.mmpat(SymbolCatalog.ExpressionSymbol,args,this.env);
			return ExecuteRule(env, globals);
		}
		public Flowable ExecuteRule(Environment env, Globals globals)
		{
			Sexp exp=env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
			Flowable s;
			Frame cframe=PairFrame.nil;
			// An empty stream means no match, so failure is detected by reference comparison
			// against the shared empty-stream instance.
			if((object)(s=ExtractFirstPair(exp,cframe,env, globals))!=(object)KStream.theEmptyStream)
			{
				// Adjoining the matched frame makes X and Y visible to the lookups that build the
				// result.
				env=env.adjoin((Frame)s.getHead());
				// Builds Dot(ToResult(X), Id(...)). The constant Id argument is created on first
				// use and cached in a static UpgradeMappings field by the ?? assignment, so later
				// calls reuse it.
				return env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons((Flowable) Compound.nil),null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.m5384 ?? (UpgradeMappings.m5384=new Compound((Sexp)UpgradeMappings.m636,(Compound)Compound.nil)),null, globals).crossCons((Flowable) Compound.nil)),null, globals);
			}
			else if((object)(s=ExtractBodyForms(exp,cframe,env, globals))!=(object)KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)s.getHead());
				// Example: (AndAssign (Dot a b) c) binds X=a, Y=b and Z=c, and yields
				// Funcall(Dot(ValInArray(Dot(ToResult(a), Id(...)), ForceType(LongModifier(), c)),
				// Id(...))).
				return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ValInArrayKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons((Flowable) Compound.nil),null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.m5392 ?? (UpgradeMappings.m5392=new Compound((Sexp)UpgradeMappings.m424,(Compound)Compound.nil)),null, globals).crossCons((Flowable) Compound.nil)),null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.LongModifier).apply(Compound.nil,null, globals).crossCons(env.lookupVariable(SymbolCatalog.ZSymbol).crossCons((Flowable) Compound.nil)),null, globals).crossCons((Flowable) Compound.nil)),null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.m5408 ?? (UpgradeMappings.m5408=new Compound((Sexp)UpgradeMappings.z15407,(Compound)Compound.nil)),null, globals).crossCons((Flowable) Compound.nil)),null, globals).crossCons((Flowable) Compound.nil),null, globals);
			}
			else
			{
				s=PairFrame.nil;
				return Compound.nil;
			}
		}
		public Flowable ExtractBodyForms(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means the head is not AndAssignModifier; otherwise the cdr holds the
			// operands.
			if((object)(exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AndAssignModifier))!=null)
			{
				return ExpandBodyForms(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ExpandBodyForms(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!((object)exp==(object)Compound.nil))
			{
				// The first operand must be a two-operand Dot form, and each frame it produces
				// goes, with the remaining operands, to continuation label 0.
				return ExtractPairBindings(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env, globals}));
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindLastOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when exactly one operand remains: (c) binds Z=c, while an empty list
			// or two or more operands give the empty stream.
			if(!((((object)exp==(object)Compound.nil)) || ((object)exp.cdr!=(object)Compound.nil)))
			{
				cframe=cframe.addBinding(new Binding(SymbolCatalog.ZSymbol,(Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ExtractPairBindings(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((object)(exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotModifier))!=null)
			{
				return BindPairOperands(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindPairOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// With exactly two operands, (a b) binds X=a and Y=b; any other count fails.
			if(exp.Length() == 2)
			{
				cframe=cframe.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(SymbolCatalog.YSymbol,(Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ExtractFirstPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((object)(exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotModifier))!=null)
			{
				return BindFirstPairOperands(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindFirstPairOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe=cframe.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(SymbolCatalog.YSymbol,(Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// flatmap calls this continuation with the previous match's frame as arg and the values
		/// ExpandBodyForms captured in state; an unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result=null;
			switch(label)
			{
				case 0:
					result=BindLastOperand((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return result;
		}
	}
}
