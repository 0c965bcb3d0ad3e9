/*
 * Pairs a help-id result closure with the constructor that matches its single argument.
 * ConsConstructor2 accepts exactly one argument and binds it to HelpId. Its execbody installs a
 * CrossConsClosure2 as ResTo. That closure collects its own arguments under Params and calls
 * FormMnuHelpResult with HelpId cross-consed onto them.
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
    /// Dispatch in apply is identical to CrossAppendClosure2. Only the names read in ApplyToResult
    /// differ.
    /// </summary>
    [Serializable]
	public  class CrossConsClosure2 : ClosureAtom {
	
		public int closureid = 0;
	
		public CrossConsClosure2(int cid, Environment env, Globals globals)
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
			// HelpId is resolved from this environment rather than passed in, so it has to be
			// bound by the time the closure runs.
			return env.lookupVariable(Node.FormMnuHelpResult).apply((env.lookupVariable(Node.HelpId).crossCons(env.lookupVariable(Node.Params).crossAppend(Compound.nil))),null,globals);
		}
	
		public override ClosureAtom getcopy(Environment env) {
			return new CrossConsClosure2(closureid,env,null);
		}

		public override Flowable call(int label, Object[] state, Sexp arg) { 
			Flowable result = null;
			switch(label)
			{
			case 0:
				{
					 // Each frame produced under CallxOperator gets its own adjoined environment,
					 // so every frame's Params is seen separately.
					 InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
					
					result = ApplyToResult(InternalFunction.addjoinresult, (Globals)state[0]);
				}
				break;
			}
			return result;			
		} 
	}
    
	[Serializable]
	public  class ConsConstructor2 : TypeConstructor {
	
		public static Flowable DefineCons(SymbolAtom functor, Environment env, Globals globals) {
			return env.defineVariable(functor,new ConsConstructor2(env,globals));
		}
		
		/// <summary>
		/// Passing FormMnuHelp to the base and storing RMenuProperty as the type marks this as
		/// another menu-property constructor. Defining RMenuProperty in e is a side effect of
		/// construction.
		/// </summary>
		public ConsConstructor2(Environment e, Globals g) : base(Node.FormMnuHelp) {
			env = e;
			globals = g;
			type = Node.RMenuProperty;
			e.defineVariable(Node.RMenuProperty, this);
		}

		public override void execbody(Environment env, Globals globals) {
			if (!env.IsInitialized()) {
				env.defineMethod(Node.ResTo, new CrossConsClosure2(0, env, globals));
			}
		}
	
	
		public override Flowable match(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			// The match succeeds only for exactly one element. For example, (a) binds HelpId to a,
			// while () and (a b) both give the empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(Node.HelpId,exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
	}
}
