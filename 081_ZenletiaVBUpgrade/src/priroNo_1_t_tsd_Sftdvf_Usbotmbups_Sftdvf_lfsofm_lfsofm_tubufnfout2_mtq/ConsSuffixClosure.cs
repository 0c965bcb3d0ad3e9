/*
 * Holds two closure classes and one type constructor built on the same pattern.
 * SingleItemPatternMatcher matches a one-element list, binds its item under StringType, and
 * registers ConsSuffixClosure ids 0 and 1 as its ExpressionType and ResTo methods.
 * ConsSuffixClosure id 1 hands the bound item to the StringTrimResult value. AppendSegmentClosure
 * id 1 instead reads Parametros and joins it with crossAppend before calling StringToHexResult.
 * Both closures use id 0 to call StringKeyword with no arguments, and both fall back to a check on
 * exp when called with arguments.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq
{
	/// <summary>
	/// One closure class serves two methods; closureid picks which body apply runs.
	/// </summary>
	[System.Serializable()]
	public class ConsSuffixClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Used by id 1: the StringType value, crossCons'd onto nil, becomes the argument list for
		/// the StringTrimResult value, and exp is passed as null.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConsSuffixWithSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(KablokSymbols.StringTrimResult).apply(env.lookupVariable(KablokSymbols.StringType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Used by id 0: calls the StringKeyword value with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConsSuffixWithEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(KablokSymbols.StringKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		public int closureid = 0;
		public ConsSuffixClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// The body runs only when args is Compound.nil. In that case d is false, LocalVarEnv is
		/// set to PairFrame.nil, and its head, cast to Frame, is adjoined to env before the call.
		/// Example: id 1 with nil args returns whatever StringTrimResult yields. With args (x),
		/// LocalVarEnv becomes theEmptyStream and the result depends on exp alone: theEmptyStream
		/// for CallXOperator, exp itself for another SymbolAtom, and OutOfTheLanguageException
		/// otherwise.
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
						TempVarReturn = ConsSuffixWithSegment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) LocalVarEnv.getHead()), globals);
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
						TempVarReturn = ConsSuffixWithEmpty(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) LocalVarEnv.getHead()), globals);
					}
					else
					{
						LocalVarEnv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			// theEmptyStream in LocalVarEnv marks that arguments were given and no body ran.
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
			// The copy keeps closureid, so it runs the same body against env.
			return new ConsSuffixClosure(closureid, env, null);
		}
	}
	[System.Serializable()]
	public class SingleItemPatternMatcher : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineLeadingItem(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new SingleItemPatternMatcher(env, globals));
		}
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Registers both ConsSuffixClosure instances over env, but only while env is not
			// initialized.
			if (!(env.IsInitialized()))
			{
				env.defineMethod(KablokSymbols.ExpressionType, new ConsSuffixClosure(0, env, globals));
				env.defineMethod(KablokSymbols.ResTo, new ConsSuffixClosure(1, env, globals));
			}
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Requires exactly one element. The nil test comes first, so exp.cdr is read only on a
			// non-empty list. Example: (x) yields a frame binding StringType to x; (x y) yields
			// theEmptyStream.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KablokSymbols.StringType, exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The base is given StringTrim. The constructor also binds the new instance under
		/// RStringExpression in e, in addition to the functor binding that DefineLeadingItem makes.
		/// </summary>
		public SingleItemPatternMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(KablokSymbols.StringTrim)
		{
			env = e;
			globals = g;
			type = KablokSymbols.RStringExpression;
			e.defineVariable(KablokSymbols.RStringExpression, this);
		}
	}
	/// <summary>
	/// Same dispatch as ConsSuffixClosure, but id 1 feeds a Parametros-derived list to
	/// StringToHexResult.
	/// </summary>
	[System.Serializable()]
	public class AppendSegmentClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendWithSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Reads Parametros rather than StringType, the name the segment constructors' match
			// frames bind. crossAppend joins it with nil to form the argument list for the
			// StringToHexResult value.
			return env.lookupVariable(KablokSymbols.StringToHexResult).apply(env.lookupVariable(KablokSymbols.Parametros).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendWithEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(KablokSymbols.StringKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		public int closureid = 0;
		public AppendSegmentClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Without arguments the body runs and its result is returned. With arguments, the exp
		/// check below decides, throwing OutOfTheLanguageException for anything that is neither
		/// CallXOperator nor a SymbolAtom.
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
						TempVarReturn = AppendWithSegment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) LocalVarEnv.getHead()), globals);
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
						TempVarReturn = AppendWithEmpty(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) LocalVarEnv.getHead()), globals);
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
			// The copy keeps the body choice; only env changes.
			return new AppendSegmentClosure(closureid, env, null);
		}
	}
}
