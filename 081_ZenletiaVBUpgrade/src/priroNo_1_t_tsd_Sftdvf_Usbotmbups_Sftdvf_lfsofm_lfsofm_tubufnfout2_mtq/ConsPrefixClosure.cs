/*
 * Pairs a two-body closure with the type constructor that installs it. SingleItemMatcher accepts
 * only a one-element list, binding its item under StringType, and on first initialization of its
 * environment registers ConsPrefixClosure id 0 as ExpressionType and id 1 as ResTo. A closure
 * called with no arguments runs its body; one called with arguments checks exp instead.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq
{
	[System.Serializable()]
	public class ConsPrefixClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Body for id 1: applies the StringUpperCaseResult value to an argument list built by
		/// crossCons of the StringType value onto nil, with exp passed as null.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConsPrefixWithSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(KablokSymbols.StringUpperCaseResult).apply(env.lookupVariable(KablokSymbols.StringType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Body for id 0: applies the StringKeyword value to an empty argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConsPrefixWithEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(KablokSymbols.StringKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		/// <summary>
		/// Chooses the body in apply; only 0 and 1 have cases.
		/// </summary>
		public int closureid = 0;
		public ConsPrefixClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// d holds args != nil, so each !d branch is the no-argument call: it adjoins the head of
		/// PairFrame.nil to env and runs the body. With arguments, LocalVarEnv becomes
		/// theEmptyStream as a marker. The tail then returns theEmptyStream when exp is
		/// CallXOperator, returns exp when it is another SymbolAtom, and throws
		/// OutOfTheLanguageException for any other exp.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable TempVarReturn = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable LocalVarEnv = null;
			bool d;
			switch (closureid)
			{
				case 1:
					d = (!(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
					if (!d)
					{
						LocalVarEnv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						TempVarReturn = ConsPrefixWithSegment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) LocalVarEnv.getHead()), globals);
					}
					else
					{
						LocalVarEnv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 0:
					d = (!(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
					if (!d)
					{
						LocalVarEnv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						TempVarReturn = ConsPrefixWithEmpty(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) LocalVarEnv.getHead()), globals);
					}
					else
					{
						LocalVarEnv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			d = (!(LocalVarEnv == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
			if (!d)
			{
				d = (!(exp == KablokSymbols.CallXOperator));
				if (!d)
				{
					TempVarReturn = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					d = (!(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom));
					if (!d)
					{
						TempVarReturn = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return TempVarReturn;
		}
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// Keeps closureid so the copy runs the same body over the new env; globals is not
			// stored, so null is passed.
			return new ConsPrefixClosure(closureid, env, null);
		}
	}
	[System.Serializable()]
	public class SingleItemMatcher : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new SingleItemMatcher(env, globals));
		}
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Defines the two methods only while env reports that it is not initialized.
			if (!(env.IsInitialized()))
			{
				env.defineMethod(KablokSymbols.ExpressionType, new ConsPrefixClosure(0, env, globals));
				env.defineMethod(KablokSymbols.ResTo, new ConsPrefixClosure(1, env, globals));
			}
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The short-circuit || skips exp.cdr when exp is nil. For (a) the frame binds
			// StringType to a; for () or (a b) the result is theEmptyStream, meaning no match.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KablokSymbols.StringType, exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public SingleItemMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(KablokSymbols.StringUpperCase)
		{
			env = e;
			globals = g;
			type = KablokSymbols.RStringExpression;
			// Binds the instance under RStringExpression in e, so DefineSingleItem leaves it bound
			// both under that symbol and under functor.
			e.defineVariable(KablokSymbols.RStringExpression, this);
		}
	}
}
