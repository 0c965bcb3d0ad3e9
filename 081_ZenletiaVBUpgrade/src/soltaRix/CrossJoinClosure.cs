/*
 * Provides the text variant of the menu-property result closures. apply binds every argument as
 * one segment under Params. A plain call adjoins the first frame to the captured environment. A
 * CallxOperator call flatmaps the binding through call. ApplyToResult then calls FormMnuTextResult
 * with the Text value cross-consed onto Params cross-appended to nil.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.soltaRix {
    using Node = Zenletia.VBUpgrade.soltaRix.SymbolCatalog;
    /// <summary>
    /// Only closureid 0 does anything in apply. getcopy keeps that id and swaps in the new
    /// environment.
    /// </summary>
    [Serializable]
	public  class CrossJoinClosure : ClosureAtom {
	
		public int closureid = 0;
	
		public CrossJoinClosure(int cid, Environment env, Globals globals)
			: base(env) {
			closureid = cid;
		}
	
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable ovfree = null;
	
			switch (closureid) {
				case 0:
					// Unlike the constructors' match methods, this binding step never checks
					// argument count.
					ovfree = BindSegment(args, env, globals);
					if(!(ovfree==KStream.theEmptyStream))
					{
						if(!(exp==Node.CallxOperator))
						{
							result = ApplyToResult(env.adjoin((Frame)(ovfree.getHead())), globals);
						}
						else
						{
							result = ovfree.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
						}
					}
					if(ovfree == KStream.theEmptyStream && exp==Node.CallxOperator)
					{
						result = KStream.theEmptyStream;
					}
					else if(ovfree == KStream.theEmptyStream && exp is SymbolAtom)
					{
						result = exp;
					}
					else if(ovfree == KStream.theEmptyStream)
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
					break;
			}
			return result;
		}
	
		public Flowable BindSegment(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Node.Params, new SegmentAtom(exp,Compound.nil)));
		}
	
		public Flowable ApplyToResult(Environment env, Globals globals) {
			// Text is read from the environment here rather than from this closure's arguments.
			// That is why a frame carrying it has to be reachable through env.
			return env.lookupVariable(Node.FormMnuTextResult).apply((env.lookupVariable(Node.Text).crossCons(env.lookupVariable(Node.Params).crossAppend(Compound.nil))),null,globals);
		}
	
		public override ClosureAtom getcopy(Environment env) {
			return new CrossJoinClosure(closureid,env,null);
		}

		public override Flowable call(int label, Object[] state, Sexp arg) { 
			Flowable result = null;
			switch(label)
			{
			case 0:
				{
					 // The static addjoinresult field is shared with the other closures of this
					 // form, and it is replaced on each frame.
					 InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
					
					result = ApplyToResult(InternalFunction.addjoinresult, (Globals)state[0]);
				}
				break;
			}
			return result;			
		} 
	}
}
