/*
 * Defines two result closures and a constructor for menu-property values. Each closure wraps all
 * of its call arguments into one segment bound to Params. It then passes that segment, with one
 * other value, to a result function that it looks up by name in its environment.
 * RestArgConstructor binds its whole argument list under Keys, and its execbody installs a
 * CrossSeqClosure as the ResTo method.
 */
using System;
using System.ComponentModel;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.soltaRix {
    using Node = Zenletia.VBUpgrade.soltaRix.SymbolCatalog;
    
	/// <summary>
	/// Only closureid 0 has a branch in apply, so any other id makes apply return null without
	/// binding anything.
	/// </summary>
	[Serializable]
	public  class CrossAppendClosure2 : ClosureAtom {
	
		public int closureid = 0;
	
		public CrossAppendClosure2(int cid, Environment env, Globals globals)
			: base(env) {
			closureid = cid;
		}
	
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable ovfree = null;
	
			switch (closureid) {
				case 0:
					ovfree = BindSegment(args, env, globals);
					// A plain call uses only the first frame of the binding. A CallxOperator call
					// flatmaps over the binding, so each frame is sent through call with label 0.
					if(!(ovfree==KStream.theEmptyStream))
					{
						if(!(exp==Node.CallxOperator))
						{
							result = ApplyToResult(env.adjoin((Frame)(ovfree.getHead())), globals);
						}
						else
						{
							// The globals travel in the state array because call receives only the
							// label, that array and one frame.
							result = ovfree.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
						}
					}
					// These checks run after the block above and only take effect when binding
					// produced the empty stream. In that case a CallxOperator call gets an empty
					// stream, a symbol expression is returned as is, and any other expression
					// raises OutOfTheLanguageException.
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
			// The argument list is wrapped as a single SegmentAtom ending in Compound.nil with no
			// length check, so an empty list also gives a frame. The iseg and env parameters are
			// not read.
			return cframe = cframe.addBinding(new Binding(Node.Params, new SegmentAtom(exp,Compound.nil)));
		}
	
		public Flowable ApplyToResult(Environment env, Globals globals) {
			// All three names are looked up in the given environment at call time. The result
			// function receives Description cross-consed onto Params, with Params cross-appended
			// to nil, and a null expression.
			return env.lookupVariable(Node.FormMnuHintResult).apply((env.lookupVariable(Node.Description).crossCons(env.lookupVariable(Node.Params).crossAppend(Compound.nil))),null,globals);
		}
	
		public override ClosureAtom getcopy(Environment env) {
			return new CrossAppendClosure2(closureid,env,null);
		}

		public override Flowable call(int label, Object[] state, Sexp arg) { 
			Flowable result = null;
			switch(label)
			{
			case 0:
				{
					 // The adjoined environment is written to the static
					 // InternalFunction.addjoinresult before use, so that field is overwritten on
					 // every frame handled here.
					 InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
					
					result = ApplyToResult(InternalFunction.addjoinresult, (Globals)state[0]);
				}
				break;
			}
			return result;			
		} 
	}

	/// <summary>
	/// Follows the same flow as CrossAppendClosure2, but calls FormMnuKeysResult with Keys in place
	/// of Description.
	/// </summary>
	[Serializable]
	public  class CrossSeqClosure : ClosureAtom {
	
		public int closureid = 0;
	
		public CrossSeqClosure(int cid, Environment env, Globals globals)
			: base(env) {
			closureid = cid;
		}
	
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable ovfree = null;
	
			switch (closureid) {
				case 0:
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
			return env.lookupVariable(Node.FormMnuKeysResult).apply((env.lookupVariable(Node.Keys).crossCons(env.lookupVariable(Node.Params).crossAppend(Compound.nil))),null,globals);
		}
	
		public override ClosureAtom getcopy(Environment env) {
			return new CrossSeqClosure(closureid,env,null);
		}

		public override Flowable call(int label, Object[] state, Sexp arg) { 
			Flowable result = null;
			switch(label)
			{
			case 0:
				{
					 InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
					
					result = ApplyToResult(InternalFunction.addjoinresult, (Globals)state[0]);
				}
				break;
			}
			return result;			
		} 
	}
    
	[Serializable]
	public  class RestArgConstructor : TypeConstructor {
	
		public static Flowable DefineRestArg(SymbolAtom functor, Environment env, Globals globals) {
			return env.defineVariable(functor,new RestArgConstructor(env,globals));
		}
		
		/// <summary>
		/// Constructing this object also binds RMenuProperty in e to the new instance, and it sets
		/// type to that same symbol.
		/// </summary>
		public RestArgConstructor(Environment e, Globals g) : base(Node.FormMnuKeys) {
			env = e;
			globals = g;
			type = Node.RMenuProperty;
			e.defineVariable(Node.RMenuProperty, this);
		}

		/// <summary>
		/// ResTo is installed only while env reports that it is not initialized, so later calls
		/// leave the existing method in place.
		/// </summary>
		public override void execbody(Environment env, Globals globals) {
			if (!env.IsInitialized()) {
				env.defineMethod(Node.ResTo, new CrossSeqClosure(0, env, globals));
			}
		}
	
	
		/// <summary>
		/// There is no length check, so (a b c) binds Keys to a segment of (a b c), and () binds it
		/// to a segment of nil.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Node.Keys, new SegmentAtom(exp,Compound.nil)));
		}
	
	}
}
