/*
 * This closure matches its argument list, then runs a fixed sequence of environment-bound
 * functions. When closureid is 0, apply accepts exactly one argument. That argument must pass a
 * functor check against the WithoutMap symbol and have nothing after its head. The match yields
 * either a frame or KStream.theEmptyStream. A frame extends the closure's environment before
 * RunExecution runs. If the caller passes Callxoperator, every matched frame is sent through call
 * label 0 by flatmap, instead of using only the stream's head.
 */
using System;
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

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
	[Serializable()]
	public class ExecuteClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the branch in apply; only 0 is handled, so any other id leaves resultj null,
		/// skips the fallback and returns null.
		/// </summary>
		public int closureid = 0;
		
		public ExecuteClosure(int cid, Environment env, Globals globals)
			: base(env)
		{
			this.closureid = cid;
		}
		
		public Flowable MatchArgs(Compound exp, Environment env, Globals globals)
		{
			Frame a = PairFrame.nil;
			


			// Exactly one argument is required: (x) proceeds, while () or (x y) yield the empty
			// stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				Sexp s = exp.car;
				Frame c = a;

				return CheckFunctorExpression(s, c, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable CheckFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			// A null result rejects the argument; otherwise only the cdr of the returned compound
			// is checked, so the match succeeds only when nothing follows the head.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.WithoutMap)) != null)
			{
				return MatchEmptyTail( ((Compound)exp).cdr ,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if (exp == Compound.nil)
			{
				// The unchanged frame (PairFrame.nil from MatchArgs) is returned as a one-solution
				// flowable.
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable RunExecution(Environment env, Globals globals)
		{
			

			(env.lookupVariable(SymbolCatalog.MarkIdIsInDot).apply(Compound.nil, null, globals)).forceAllSolutions();
			

			(env.lookupVariable(SymbolCatalog.AddRef).apply(Compound.nil, null, globals)).forceAllSolutions();
			
			// The two calls above discard their results but are forced so they finish first. The
			// returned value comes from ConstructorDot applied to a two-element list: ToRes
			// applied to (Item), and IdKeyword applied to the_sexecuting(IdName, Id).
			return env.lookupVariable(SymbolCatalog.ConstructorDot).apply(env.lookupVariable(SymbolCatalog.ToRes).apply(env.lookupVariable(SymbolCatalog.Item).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(MUtils.the_sexecuting(SymbolCatalog.IdName, env.lookupVariable(SymbolCatalog.Id)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			// The constructor does not use globals, so null is passed; the copy keeps closureid
			// and binds the given environment.
			return new ExecuteClosure(closureid, env, null);
		}
		
		public override Flowable call (int label, Object[]state, Sexp arg) {
			switch(label) {
			// Flatmap continuation: each solution frame extends env, and the result is stored in
			// the static InternalFunction.addjoinresult before RunExecution uses it.
			case 0: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()); return RunExecution(InternalFunction.addjoinresult,(Globals)state[0]);
			}
			return null;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable resultj = null;

			switch (closureid)
			{
				case 0:
				resultj = MatchArgs(args,env,globals);
				if (resultj != KStream.theEmptyStream) {
					// The direct path runs only for the first solution frame; the Callxoperator
					// path runs once per frame in the stream.
					if (exp != SymbolCatalog.Callxoperator) {
						result = RunExecution(env.adjoin((Frame)resultj.getHead()),globals);
					} else {
						Flowable rs1 = resultj;
						ExecuteClosure r2 = this;
						int r3 = 0;


						result = rs1.flatmap(new GenericInternalFunction(r2,r3,new object[] { globals }));
					}
				}
				break;
			}
			// On a failed match, Callxoperator gets the empty stream, a symbol is returned as-is,
			// and anything else throws.
			if (resultj == KStream.theEmptyStream) {
			if (exp == SymbolCatalog.Callxoperator) {
				result = KStream.theEmptyStream;
			} else if (exp is SymbolAtom) {
				result = exp;
			} else {
				throw new OutOfTheLanguageException(exp);
			}
			}
			return result;
		}
	}
}
