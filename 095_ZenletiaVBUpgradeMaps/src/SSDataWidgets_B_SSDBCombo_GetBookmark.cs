/*
 * Matches the whole argument list, bound to Expression, against a nested pattern. The pattern is a
 * CallRef form whose first item is a DotRef form of exactly two elements (bound to XSymbol and
 * YSymbol), whose second item is a ParamListRef form of exactly one element (bound to
 * RowIndexExpr), and whose remaining items become a segment bound to FSymbol. Matching is chained
 * through stream flatmap: each stage returns frames, and call resumes the next stage by label. On
 * a match, ArrowRes is applied to RowIndexExpr; otherwise the result is nil.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	[Serializable]
	public class SSDataWidgets_B_SSDBCombo_GetBookmark : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_SSDBCombo_GetBookmark(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment environment = null;
			// The entire argument list is bound to Expression so that ApplyBookmarkBody can read
			// it back from the environment.
			environment = MUtils.mmpat(SymbolAtoms.Expression,args,env);
			return this.ApplyBookmarkBody(environment,globals);
		}
		public Flowable ApplyBookmarkBody(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolAtoms.Expression).getHead();
			Flowable c = null;
			Frame cframe = PairFrame.nil;
			// Only the head of the match stream is used, so if several frames matched, just the
			// first is adjoined. If nothing matched, the method returns nil rather than throwing.
			if(! object.ReferenceEquals(c = this.CheckAndExpandArgs(exp,cframe,env,globals), KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)c.getHead());
				return env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.RowIndexExpr).crossCons(Compound.nil),null,globals);
			}
			return Compound.nil;
		}
		public Flowable CheckAndExpandArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// When the helper accepts the CallRef form, its cdr (the actual items) is what gets
			// matched. For example, given items (p q r s), p must pass the DotRef check, q the
			// ParamListRef check, and (r s) becomes the segment.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.CallRef)) != null)
			{
				return this.ExpandFormList(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ExpandFormList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(! object.ReferenceEquals(exp, Compound.nil))
			{
				Flowable heads = this.CheckPairHead(exp.car,cframe,env,globals);
				object[] state = new object[] { exp.cdr, env, globals };
				// The state array carries the rest of the list, the environment and the globals.
				// Label 1 routes each frame produced from the head into ExpandBindingList.
				return heads.flatmap(new GenericInternalFunction(this,1,state));
			}
			return KStream.theEmptyStream;
		}
		public Flowable ExpandBindingList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(! object.ReferenceEquals(exp, Compound.nil))
			{
				Flowable heads = this.CheckBindingHead(exp.car,cframe,env,globals);
				object[] state = new object[] { exp.cdr, env, globals };
				return heads.flatmap(new GenericInternalFunction(this,0,state));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation dispatch for flatmap. The frame produced by the previous stage arrives as
		/// arg, and state holds the rest of the list, the environment and the globals. Label 1
		/// comes from ExpandFormList and label 0 from ExpandBindingList.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			switch(label)
			{
				case 1: return this.ExpandBindingList((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				case 0: return this.BindSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				 default: break;
			}
			return null;
		}
		public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.AddSegmentBinding(exp,exp,cframe,env,globals);
		}
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Whatever remains after the first two items, including nil, becomes the FSymbol
			// segment, so this stage always yields a frame.
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.FSymbol,new SegmentAtom(exp,Compound.nil)));
		}
		public Flowable CheckBindingHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.ParamListRef)) != null)
			{
				return this.BindSingleValue(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindSingleValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The ParamListRef form must hold exactly one element. Otherwise the empty stream
			// stops this match path.
			if(object.ReferenceEquals(exp, Compound.nil) ? true : ! object.ReferenceEquals(exp.cdr, Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolAtoms.RowIndexExpr,exp.car));
			return cframe;
		}
		public Flowable CheckPairHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.DotRef)) != null)
			{
				return this.BindTwoValues(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindTwoValues(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The DotRef form must hold exactly two elements, bound in order to XSymbol and
			// YSymbol. Any other length fails.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.YSymbol,exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
