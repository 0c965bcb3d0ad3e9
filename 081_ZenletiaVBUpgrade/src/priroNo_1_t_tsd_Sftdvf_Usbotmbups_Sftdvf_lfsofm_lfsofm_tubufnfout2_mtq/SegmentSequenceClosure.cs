/*
 * Contains the closures and constructor for segment-based patterns. SegmentPatternConstructor2
 * binds its whole argument list as a SegmentAtom under Parametros without rejecting any input. It
 * registers SegmentSequenceClosure ids 0 and 1 as ExpressionType and ResTo when its environment is
 * first initialized. SegmentSequenceClosure id 1 passes Parametros, crossAppended with nil, to
 * NumberPckResult, and id 0 calls ObjectType with no arguments. SegmentFilterClosure, registered
 * by SegmentFilterConstructor, follows the same path with StringXorResult and StringKeyword. Each
 * closure runs its body only for an empty argument list and otherwise inspects exp.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq
{
	[System.Serializable()]
	public class SegmentSequenceClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Id 1 body: the Parametros binding, crossAppended with nil, becomes the argument list for
		/// the NumberPckResult value, which is called with a null exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallWithAppendedSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(KablokSymbols.NumberPckResult).apply(env.lookupVariable(KablokSymbols.Parametros).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Id 0 body: calls the ObjectType value with an empty list, not StringKeyword as the
		/// string closures do.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallWithEmptySegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(KablokSymbols.ObjectType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		/// <summary>
		/// Set to 0 or 1 by SegmentPatternConstructor2.execbody; no other value has a case in
		/// apply.
		/// </summary>
		public int closureid = 0;
		public SegmentSequenceClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// A call with args Compound.nil takes the !d branch: env gets the head of PairFrame.nil
		/// adjoined, and the chosen body's result is returned. Example: id 0 with nil args returns
		/// what ObjectType yields. Any non-nil args skip the body. Then exp equal to CallXOperator
		/// gives theEmptyStream, any other SymbolAtom is returned unchanged, and a non-symbol
		/// throws OutOfTheLanguageException.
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
						TempVarReturn = CallWithAppendedSegment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) LocalVarEnv.getHead()), globals);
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
						TempVarReturn = CallWithEmptySegment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) LocalVarEnv.getHead()), globals);
					}
					else
					{
						LocalVarEnv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			// LocalVarEnv holds theEmptyStream here only when arguments were supplied, so exp
			// alone decides the result.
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
			// The copy keeps closureid and takes the new env; globals is not stored.
			return new SegmentSequenceClosure(closureid, env, null);
		}
	}
	[System.Serializable()]
	public class SegmentPatternConstructor2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSegmentPattern(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new SegmentPatternConstructor2(env, globals));
		}
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Registers the two methods only while env is not initialized.
			if (!(env.IsInitialized()))
			{
				env.defineMethod(KablokSymbols.ExpressionType, new SegmentSequenceClosure(0, env, globals));
				env.defineMethod(KablokSymbols.ResTo, new SegmentSequenceClosure(1, env, globals));
			}
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Starts from an empty frame and passes exp as both exp and iseg. Example: for (1 2)
			// the result binds Parametros to a SegmentAtom over (1 2); for nil it binds a segment
			// over nil rather than failing.
			return BindSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, frame, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// addBinding's result replaces cframe, and that frame is the match result.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KablokSymbols.Parametros, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		public SegmentPatternConstructor2(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(KablokSymbols.NumberPck)
		{
			env = e;
			globals = g;
			type = KablokSymbols.RObjectExpression;
			// Unlike the string constructors, type is RObjectExpression, and the instance is bound
			// under RObjectExpression in e, alongside the functor binding DefineSegmentPattern
			// makes.
			e.defineVariable(KablokSymbols.RObjectExpression, this);
		}
	}
	/// <summary>
	/// Closure pair for SegmentFilterConstructor: id 1 feeds Parametros to StringXorResult, and id
	/// 0 calls StringKeyword.
	/// </summary>
	[System.Serializable()]
	public class SegmentFilterClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWithAppendedSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Reads the Parametros value, the name SegmentFilterConstructor.match binds,
			// crossAppends nil onto it, and applies StringXorResult with a null exp.
			return env.lookupVariable(KablokSymbols.StringXorResult).apply(env.lookupVariable(KablokSymbols.Parametros).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWithEmptySegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Calls StringKeyword with no arguments.
			return env.lookupVariable(KablokSymbols.StringKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		public int closureid = 0;
		public SegmentFilterClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Dispatch matches SegmentSequenceClosure.apply. Nil args run the body. Other args leave
		/// theEmptyStream in LocalVarEnv, so exp is checked against CallXOperator, then SymbolAtom,
		/// and otherwise OutOfTheLanguageException is thrown with exp.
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
						TempVarReturn = ApplyWithAppendedSegment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) LocalVarEnv.getHead()), globals);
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
						TempVarReturn = ApplyWithEmptySegment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) LocalVarEnv.getHead()), globals);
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
			// The copy preserves closureid with the new env.
			return new SegmentFilterClosure(closureid, env, null);
		}
	}
}
