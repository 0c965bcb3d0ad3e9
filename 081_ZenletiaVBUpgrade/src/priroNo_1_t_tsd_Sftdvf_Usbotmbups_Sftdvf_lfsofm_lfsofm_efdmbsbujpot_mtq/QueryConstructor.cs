/*
 * Defines a type constructor for ConstructorDot that binds itself under RConstructorType when
 * created. match accepts exactly two arguments. It binds the first as LeftSide, checks the second
 * as an IdKeyword functor expression with one argument bound as RightSideName, and then binds the
 * whole second argument as Id through a flatmap callback. execbody installs three SequenceClosure
 * methods in an environment that is not yet initialized. It then computes CutNamespace from
 * LeftSide, NameSeparator and RightSideName, resets IsAStruct, and runs SetIsInDot on Id with the
 * argument list (TRUE).
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{
	[System.Serializable]
	public class QueryConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Flowable DefineQueryInstance(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Environment env, Globals globals)
		{
			Flowable retValue = null;
			retValue = env.defineVariable(functor, new QueryConstructor(env, globals));
			return retValue;
		}
		
		public override void  execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(ParserSymbols.SetIsAStruct, new SequenceClosure(0, env, globals));
				env.defineMethod(ParserSymbols.GetAccessor, new SequenceClosure(1, env, globals));
				env.defineMethod(ParserSymbols.ResTo, new SequenceClosure(2, env, globals));
			}
			// Formats LeftSide through the FormatExpression callable obtained with GetExprRes and
			// string-appends it with NameSeparator and RightSideName. It then passes (TRUE, that
			// string) to the existing CutNamespace callable and defines the result as
			// CutNamespace.
			env.defineVariable(ParserSymbols.CutNamespace, env.lookupVariable(ParserSymbols.CutNamespace).apply(Globals.TRUE.crossCons(env.lookupVariable(ParserSymbols.StringAppend).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ParserSymbols.GetExprRes, env.lookupVariable(ParserSymbols.FormatExpression)).apply(env.lookupVariable(ParserSymbols.LeftSide).crossCons(Compound.nil), null, globals).crossCons(((Sexp) CachedValues.NameSeparator).crossCons(env.lookupVariable(ParserSymbols.RightSideName).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals));
			env.defineVariable(ParserSymbols.IsAStruct, Globals.FALSE);
			Flowable flow = 
				Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ParserSymbols.SetIsInDot, env.lookupVariable(ParserSymbols.Id))
			;
			// The one-element list (TRUE) is built on first use and stored in
			// CachedValues.TrueArguments, so later calls reuse the same instance.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound temporalClassVar;
			if ((object)CachedValues.TrueArguments!=null)
			{
				temporalClassVar = CachedValues.TrueArguments;
			}
			else
			{
				temporalClassVar = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Globals.TRUE, Compound.nil);
				CachedValues.TrueArguments = temporalClassVar;
			}
			// forceAllSolutions drives the stream to completion, so SetIsInDot's effects take
			// place before execbody returns.
			flow.apply(temporalClassVar, null, globals).forceAllSolutions();
		}
		
		/// <summary>
		/// Example: (L e), where WfeHelper accepts e as an IdKeyword functor expression with the
		/// single argument r, gives {LeftSide: L, RightSideName: r, Id: e}. () or three or more
		/// arguments give the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil)
			{
				frame = frame.addBinding(new Binding(ParserSymbols.LeftSide, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// After consuming LeftSide, exactly one argument must remain.
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return ApplyAndFlatten(exp.car, frame, env, globals);
		}
		
		public Flowable ApplyAndFlatten(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable ret = null;
			ret = CheckFunctorExpression(exp, cframe, env, globals);
			// The indices must match the casts in call's case 0: expression, environment, then
			// globals.
			object[] state = new object[3];
			state[0] = exp;
			state[1] = env;
			state[2] = globals;
			// The internal function for label 0 is flatmapped over the result, and call's case 0
			// casts each element to a Frame and adds the Id binding. An empty stream from the
			// functor check therefore stays empty.
			return ret.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, state));
		}
		
		public Flowable AddTargetBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// exp is the original second argument held in state, not the checked expression, so Id
			// holds the whole expression.
			cframe = cframe.addBinding(new Binding(ParserSymbols.Id, exp));
			return cframe;
		}
		
		public Flowable CheckFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means the expression was rejected; otherwise its cdr, skipping the
			// functor, is passed on as the argument list.
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdKeyword))!=null)
			{
				return BindSingleElement(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The functor expression must carry exactly one argument; zero or more than one gives
			// the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.RightSideName, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Only label 0 is handled; any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch (label)
			{
				
				case 0: 
					ret = AddTargetBinding((Sexp) state[0], ((Frame) (object) arg), (Environment) state[1], (Globals) state[2]);
					break;
				}
			return ret;
		}
		
		public QueryConstructor(Environment e, Globals g):base(ParserSymbols.ConstructorDot)
		{
			env = e;
			globals = g;
			type = ParserSymbols.RConstructorType;
			e.defineVariable(ParserSymbols.RConstructorType, this);
		}
	}
}
