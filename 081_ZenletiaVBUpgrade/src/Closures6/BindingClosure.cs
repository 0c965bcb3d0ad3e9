/*
 * Implements a closure that, when its id is 0, binds a two-element argument list to FileNameKey
 * and TheLambda and then calls the CallWithInputFile procedure with those two values plus
 * DefEncoding. apply drives the flow: BuildBindings returns either a frame or the empty stream. On
 * a frame, ExpandBody runs in the closure's environment extended with that frame. On the empty
 * stream, apply falls back to inspecting exp.
 */
namespace Zenletia.VBUpgrade.Closures6
{
	[System.Serializable()]
	public class BindingClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the path in apply, where only 0 runs the binding path; getcopy passes it on to
		/// the copy.
		/// </summary>
		public int closureid=0;
        
		public BindingClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            this.closureid = cid;
        }
        
		/// <summary>
		/// Exactly two arguments give a frame, so (a b) binds FileNameKey=a and TheLambda=b; any
		/// other length, such as (a b c), gives KStream.theEmptyStream, which apply treats as no
		/// match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2) {
				f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SchemeSymbols.FileNameKey,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SchemeSymbols.TheLambda,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return f;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
        
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// Arguments go in the order FileNameKey, TheLambda, DefEncoding; the new frame binds
			// only the first two, so DefEncoding is found in an enclosing environment.
			return env.lookupVariable(SchemeSymbols.CallWithInputFile).apply(env.lookupVariable(SchemeSymbols.FileNameKey).crossCons(env.lookupVariable(SchemeSymbols.TheLambda).crossCons(env.lookupVariable(SchemeSymbols.DefEncoding).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
        
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempFlowable2=null;
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempFlowable;
			 int whileCont=closureid;

			if (whileCont == 0)
			{
				tempFlowable2 = BuildBindings(args,env, globals);
				bool tempBoolean;
				tempBoolean = tempFlowable2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (tempBoolean)
				{
					// The frame is taken from the head of the returned value and adjoined to the
					// closure's env before the body is expanded.
					tempFlowable = ExpandBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tempFlowable2.getHead()), globals);
					result = tempFlowable;
				}
			}
			bool tempBoolean2;
			// With a nonzero closureid, tempFlowable2 stays null, this test fails and apply
			// returns null; it holds only when id 0 saw a wrong argument count.
			tempBoolean2 = tempFlowable2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (tempBoolean2)
			{
				bool tempBoolean3;
				// CallXOperator yields the empty stream, any other symbol is returned as is, and
				// anything else raises OutOfTheLanguageException.
				tempBoolean3 = exp == SchemeSymbols.CallXOperator;
				if (tempBoolean3)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					bool tempBoolean4;
					tempBoolean4 = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
					if (tempBoolean4)
					{
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
        
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) 
		{
			return new BindingClosure(this.closureid, env, null);
		}
        
	}
}
