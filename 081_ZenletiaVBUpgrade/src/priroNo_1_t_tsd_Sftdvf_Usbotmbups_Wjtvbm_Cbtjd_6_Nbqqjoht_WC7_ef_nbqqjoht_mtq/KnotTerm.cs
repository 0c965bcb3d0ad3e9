/*
 * Rewrites four shapes of parsed expression into new expression trees. closureid picks which rule
 * group a KnotTerm instance applies. apply binds the first argument as the expression, and each
 * group's pattern methods then return either a frame of bindings or theEmptyStream for no match;
 * the output is built from lookups of those bindings in an environment extended with the frame.
 * Patterns with a tail after a dotted reference are matched in two steps: the head match is
 * flatmapped through a GenericInternalFunction carrying a label and a state array, and call uses
 * that label to continue with the matching tail method. Three groups match a call on a dotted
 * reference followed by a parameter list, build a ValInArray term, and add a typed cast only when
 * a feature switch is on; the fourth matches a bare dotted reference or an assignment to one.
 */
using System;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_mtq
{
	/// <summary>
	/// Closure atom whose behaviour is fixed by closureid. Values 3, 2, 1 and 0 select the Command,
	/// Connection, Recordset and AboutBox rule groups, both in apply and, through the labels handed
	/// to GenericInternalFunction, in call. The constructor and getcopy both carry the id over, so
	/// a copy made for another environment still runs the same group.
	/// </summary>
	[Serializable()]
	public class KnotTerm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{

		/// <summary>
		/// Continues a two-step match after the head of a pattern has produced a frame. label
		/// selects the tail matcher, and arg is the frame from the head match, which the tail
		/// extends. state has the layout that MatchCommandCallArgs, MatchConnectionCallArgs,
		/// MatchRecordsetCallArgs and MatchAboutBoxAssignArgs build: index 0 is the argument list
		/// left after the head, 1 the environment, 2 the globals. Labels other than 0 to 3 match no
		/// case and return null, not theEmptyStream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			// Each label is the number one group passes to GenericInternalFunction: 3 from the
			// Command group, 2 from Connection, 1 from Recordset and 0 from the AboutBox
			// assignment.
			switch (label)
			{
				case 3:
				{
					// The DotRef frame arrives as arg and is cast to Frame so that
					// BindCommandIndex can add IndexSymbol to the X and Y bindings already in it.
					res = MatchCommandParams((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 2:
				{
					// Same tail as case 3 for the Connection group; the resulting frame holds X, Y
					// and IndexSymbol.
					res = MatchConnectionParams((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 1:
				{
					// Same tail again for the Recordset group, reached only through
					// MatchRecordsetCallArgs.
					res = MatchRecordsetParams((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 0:
				{
					// Unlike the other labels, the AboutBox tail binds the assigned value as
					// ZSymbol rather than an index.
					res = BindAboutBoxValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
			}
			return res;
		}

		/// <summary>
		/// Rule group selector read by apply: 3 Command, 2 Connection, 1 Recordset, 0 AboutBox. Any
		/// other value matches no case, so apply returns null without running the fallback checks.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Only env, passed to the base closure, and cid are kept. globals is not stored, which is
		/// why getcopy can pass null for it.
		/// </summary>
		public KnotTerm(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Entry point of the closure. args must hold at least two elements, and the first becomes
		/// the expression to rewrite. If the group's body matches, the rewritten tree is returned;
		/// if the body's own pattern fails, it returns Compound.nil. If the argument list itself
		/// fails, the result depends on exp: the CallXOperator symbol yields theEmptyStream, any
		/// other SymbolAtom is returned unchanged, and anything else throws
		/// OutOfTheLanguageException carrying exp.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			// frame stays null when closureid is outside 0 to 3. In that case no case runs and res
			// stays null.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			switch (closureid)
			{
				case 3:
				{
					// Every case follows the same order. It binds the argument frame, and only if
					// that is not theEmptyStream adjoins its head to the closure environment, so
					// the body's lookup of Expression sees the argument.
					frame = MatchCommandArgs(args, env, globals);
					// theEmptyStream is compared by reference, and it is the failure value every
					// match method here returns.
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						res = ApplyCommand(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead())), globals);
					}
					break;
				}
				case 2:
				{
					frame = MatchConnectionArgs(args, env, globals);
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						res = ApplyConnection(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead())), globals);
					}
					break;
				}
				case 1:
				{
					frame = MatchRecordsetArgs(args, env, globals);
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						res = ApplyRecordset(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead())), globals);
					}
					break;
				}
				case 0:
				{
					frame = MatchAboutBoxArgs(args, env, globals);
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						res = ApplyAboutBox(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead())), globals);
					}
					break;
				}
			}
			// Only a failed argument match reaches this fallback. A body that fails its own
			// pattern has already set res to Compound.nil, and that value is returned as it is.
			if (frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The comparison is by reference against the shared CallXOperator symbol, so an
				// equal but distinct symbol would not take this branch.
				if (exp == LispSymbols.CallXOperator)
				{
					res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// A bare symbol that could not be matched is passed back unrewritten instead
					// of raising an error.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						res = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return res;
		}

		/// <summary>
		/// Rebinds the same rule group to a different environment. globals is passed as null
		/// because the constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new KnotTerm(closureid, env, null);
		}

		/// <summary>
		/// Requires at least two elements, since neither the list nor its cdr may be Compound.nil,
		/// but binds only the first, under Expression, into a frame started from PairFrame.nil.
		/// Example: args (e k) give a frame with Expression = e; args (e), or an empty list, give
		/// theEmptyStream, which apply treats as an argument mismatch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommandArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Receives the closure environment already extended with the Expression frame and
		/// delegates straight to the body.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCommand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return CommandBody(env, globals);
		}

		/// <summary>
		/// Reads the bound expression and tries the single Command pattern: a CallRef whose first
		/// operand is a DotRef with exactly two operands and whose second operand is a ParamList.
		/// On success the frame holding X, Y and IndexSymbol is adjoined on top of env, and
		/// BuildCommandResult reads from it. On failure Compound.nil is returned rather than
		/// theEmptyStream, so apply does not take its fallback path.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CommandBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The lookup yields a Flowable, and its head is the bound value, which is cast to Sexp
			// for the functor checks.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp type = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(LispSymbols.Expression).getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cond = null;
			// Matching starts from an empty frame. Each step adds to it through addBinding and
			// passes the returned frame on.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((cond = MatchCommandCall(type, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Reassigning env here lets the result builder see the pattern variables layered
				// over both the Expression frame and the closure environment.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cond.getHead()));
				return BuildCommandResult(env, globals);
			}
			else
			{
				cond = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}


		/// <summary>
		/// Builds the result in Ret inside env and returns Ret's final value. First Ret is defined
		/// as ValInArray applied to ArrowRes of X and ArrowRes of IndexSymbol. Then, if the
		/// SwFeatureAdodbCominterop switch is on, Ret is replaced by CastMarker applied to the old
		/// Ret and to ArrowRes of a TypeDot built from the AdodbKey and CommandKey identifiers. The
		/// definition must come first because the cast branch reads the current Ret.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCommandResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(LispSymbols.Ret, env.lookupVariable(LispSymbols.ValInArray).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.IndexSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			// res only holds the stream to be forced; the value handed back is read from Ret
			// afterwards.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res;
			// The switch is queried by executing IsFeatureOn on the SwitchableFeatureManager bound
			// in env, with the feature symbol as the sole argument. Any head other than
			// Globals.FALSE counts as on.
			if ((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbols.IsFeatureOn, env.lookupVariable(LispSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(LispSymbols.SwFeatureAdodbCominterop).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				// Each ReservedCompound field is filled on first use with a one-element compound
				// holding its key and reused on later calls. ReservedCompound56, holding AdodbKey,
				// is shared by the Command, Connection and Recordset builders; ReservedCompound01
				// holds CommandKey.
				res = env.setVariable(LispSymbols.Ret, 

				env.lookupVariable(LispSymbols.CastMarker).apply(
					env.lookupVariable(LispSymbols.Ret).crossCons
					(
						env.lookupVariable(LispSymbols.ArrowRes).apply(
							env.lookupVariable(LispSymbols.TypeDot).apply(
								env.lookupVariable(LispSymbols.IdRef).apply(

(DataEnvironmentAtoms.ReservedCompound56 != null ?
		DataEnvironmentAtoms.ReservedCompound56 :
		(DataEnvironmentAtoms.ReservedCompound56 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) DataEnvironmentAtoms.AdodbKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))

, null, globals).crossCons(env.lookupVariable(LispSymbols.IdRef).apply(
(DataEnvironmentAtoms.ReservedCompound01 != null ?
		DataEnvironmentAtoms.ReservedCompound01 :
		(DataEnvironmentAtoms.ReservedCompound01 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) DataEnvironmentAtoms.CommandKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))

, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
			}
			else
			{
				// With the switch off, Ret keeps the plain ValInArray value, and TRUE gives the
				// forcing step below a value to act on.
				res = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			// Ret is read only after this stream has been forced, so the cast branch's setVariable
			// is evaluated before the lookup.
			res.forceAllSolutions();
			return env.lookupVariable(LispSymbols.Ret);
		}


		/// <summary>
		/// A null result from wfeFunctorCheckExpression is treated as no match. Otherwise the
		/// returned value is cast to Compound and its cdr, the call's operand list, is matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommandCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.CallRef)) != null)
			{
				return MatchCommandCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches the first call operand as a DotRef, then flatmaps the result through a
		/// GenericInternalFunction with label 3 and state holding the rest of the operands, env and
		/// globals. That is the layout call's case 3 reads to continue with MatchCommandParams. An
		/// empty operand list fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommandCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchCommandDotRef(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Tail step reached through call. exp is the call's operand list after the DotRef. At
		/// least two remaining elements are required, and only the first is matched as the
		/// parameter list. Example: for (CallRef d p q) the tail is (p q) and p is checked; for
		/// (CallRef d p) the tail is (p) and the match fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommandParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchCommandParamList(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Applies the same functor check as MatchCommandCall but for ParamList. The parameters
		/// after the functor go to BindCommandIndex.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommandParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ParamList)) != null)
			{
				return BindCommandIndex(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds IndexSymbol to the first parameter on the frame coming from the DotRef match, so
		/// the result holds X, Y and IndexSymbol together. At least two parameters are required
		/// even though only the first is bound. Example: (ParamList i j) binds IndexSymbol = i,
		/// while (ParamList i) gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCommandIndex(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.IndexSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Checks for the DotRef functor and passes its operands to BindCommandDotRef.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommandDotRef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
			{
				return BindCommandDotRef(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly two operands. (a b) binds X to a and Y to b, while one or three
		/// operands give theEmptyStream and the whole Command pattern fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCommandDotRef(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				// Advancing exp after each binding walks the two operands in order, so Y receives
				// the second one.
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Uses the same argument rule as the Command group: at least two arguments, with the first
		/// bound as Expression. It is reached only when closureid is 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConnectionArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Delegates straight to ConnectionBody with the environment that already holds Expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyConnection(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ConnectionBody(env, globals);
		}

		/// <summary>
		/// Connection counterpart of CommandBody, with the same CallRef, DotRef and ParamList
		/// pattern. Only the result builder differs, and a failed pattern again returns
		/// Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConnectionBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp type = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(LispSymbols.Expression).getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cond = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((cond = MatchConnectionCall(type, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The frame of X, Y and IndexSymbol is layered on env before the builder runs, so
				// its lookups find those bindings first.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cond.getHead()));
				return BuildConnectionResult(env, globals);
			}
			else
			{
				cond = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}


		/// <summary>
		/// Follows the Command builder step for step, except that the cast's second identifier
		/// comes from ConnectionKey. Ret is defined first and replaced only when the switch is on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildConnectionResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(LispSymbols.Ret, env.lookupVariable(LispSymbols.ValInArray).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.IndexSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res;
			// Same feature query as in the Command builder, using the switch manager and feature
			// symbol bound in env.
			if ((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbols.IsFeatureOn, env.lookupVariable(LispSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(LispSymbols.SwFeatureAdodbCominterop).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				// ReservedCompound02 caches the one-element ConnectionKey compound;
				// ReservedCompound56 is the same AdodbKey compound used by the other two builders.
				res = env.setVariable(LispSymbols.Ret, 

				env.lookupVariable(LispSymbols.CastMarker).apply(
					env.lookupVariable(LispSymbols.Ret).crossCons
					(
						env.lookupVariable(LispSymbols.ArrowRes).apply(
							env.lookupVariable(LispSymbols.TypeDot).apply(
								env.lookupVariable(LispSymbols.IdRef).apply(

(DataEnvironmentAtoms.ReservedCompound56 != null ?
		DataEnvironmentAtoms.ReservedCompound56 :
		(DataEnvironmentAtoms.ReservedCompound56 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) DataEnvironmentAtoms.AdodbKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))

, null, globals).crossCons(env.lookupVariable(LispSymbols.IdRef).apply(
(DataEnvironmentAtoms.ReservedCompound02 != null ?
		DataEnvironmentAtoms.ReservedCompound02 :
		(DataEnvironmentAtoms.ReservedCompound02 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) DataEnvironmentAtoms.ConnectionKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))

, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
			}
			else
			{
				// Switch off: Ret stays the ValInArray term and TRUE is the stream forced below.
				res = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			// Forcing happens before Ret is looked up, so the returned value reflects the cast
			// branch when it ran.
			res.forceAllSolutions();
			return env.lookupVariable(LispSymbols.Ret);
		}


		/// <summary>
		/// Requires the CallRef functor; the operand list after it is matched by
		/// MatchConnectionCallArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConnectionCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.CallRef)) != null)
			{
				return MatchConnectionCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Uses label 2 for the flatmap, so call's case 2 continues with MatchConnectionParams on
		/// the operands after the DotRef.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConnectionCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchConnectionDotRef(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Connection tail step. At least two operands must follow the DotRef, and only the first
		/// is matched as a ParamList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConnectionParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchConnectionParamList(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The ParamList functor check; the parameters are passed to BindConnectionIndex.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConnectionParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ParamList)) != null)
			{
				return BindConnectionIndex(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Adds IndexSymbol for the first of at least two parameters to the frame from the DotRef
		/// match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConnectionIndex(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.IndexSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// DotRef functor check for the first operand of a Connection call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConnectionDotRef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
			{
				return BindConnectionDotRef(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Exactly two operands bind X and Y; any other count fails the Connection pattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConnectionDotRef(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Argument rule shared with the other groups: two or more arguments, with the first bound
		/// as Expression. It is reached only when closureid is 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRecordsetArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Delegates straight to RecordsetBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRecordset(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return RecordsetBody(env, globals);
		}

		/// <summary>
		/// Recordset counterpart of CommandBody, with the same three-level pattern and Compound.nil
		/// on a failed match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RecordsetBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp type = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(LispSymbols.Expression).getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cond = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((cond = MatchRecordsetCall(type, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The adjoined frame supplies X and IndexSymbol to BuildRecordsetResult.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cond.getHead()));
				return BuildRecordsetResult(env, globals);
			}
			else
			{
				cond = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}


		/// <summary>
		/// Matches the Command builder except that the cast's second identifier comes from
		/// RecordsetKey. The order of defining Ret, checking the switch and forcing before the
		/// final lookup is the same.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRecordsetResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(LispSymbols.Ret, env.lookupVariable(LispSymbols.ValInArray).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.IndexSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res;
			// Feature query identical to the other two builders.
			if ((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbols.IsFeatureOn, env.lookupVariable(LispSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(LispSymbols.SwFeatureAdodbCominterop).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				// ReservedCompound03 caches the one-element RecordsetKey compound;
				// ReservedCompound56 again supplies AdodbKey.
				res = env.setVariable(LispSymbols.Ret, 

				env.lookupVariable(LispSymbols.CastMarker).apply(
					env.lookupVariable(LispSymbols.Ret).crossCons
					(
						env.lookupVariable(LispSymbols.ArrowRes).apply(
							env.lookupVariable(LispSymbols.TypeDot).apply(
								env.lookupVariable(LispSymbols.IdRef).apply(

(DataEnvironmentAtoms.ReservedCompound56 != null ?
		DataEnvironmentAtoms.ReservedCompound56 :
		(DataEnvironmentAtoms.ReservedCompound56 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) DataEnvironmentAtoms.AdodbKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))

, null, globals).crossCons(env.lookupVariable(LispSymbols.IdRef).apply(
(DataEnvironmentAtoms.ReservedCompound03 != null ?
		DataEnvironmentAtoms.ReservedCompound03 :
		(DataEnvironmentAtoms.ReservedCompound03 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) DataEnvironmentAtoms.RecordsetKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))

, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
			}
			else
			{
				// Switch off: the uncast ValInArray term is returned from Ret.
				res = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			// Ret is read only after this stream is forced.
			res.forceAllSolutions();
			return env.lookupVariable(LispSymbols.Ret);
		}


		/// <summary>
		/// Requires the CallRef functor before the Recordset operands are examined.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRecordsetCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.CallRef)) != null)
			{
				return MatchRecordsetCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Uses label 1 for the flatmap, so call's case 1 runs MatchRecordsetParams on the rest of
		/// the operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRecordsetCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchRecordsetDotRef(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Recordset tail step. It needs at least two remaining operands and matches the first as a
		/// ParamList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRecordsetParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchRecordsetParamList(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The ParamList functor check; the parameters go to BindRecordsetIndex.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRecordsetParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ParamList)) != null)
			{
				return BindRecordsetIndex(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds IndexSymbol to the first of at least two parameters, extending the DotRef frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRecordsetIndex(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.IndexSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// DotRef functor check on the first Recordset call operand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRecordsetDotRef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
			{
				return BindRecordsetDotRef(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Exactly two operands bind X then Y; otherwise the Recordset pattern fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRecordsetDotRef(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Argument rule shared with the other groups: two or more arguments, with the first bound
		/// as Expression. It is reached only when closureid is 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAboutBoxArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Delegates straight to AboutBoxBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAboutBox(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AboutBoxBody(env, globals);
		}

		/// <summary>
		/// Tries two patterns in a fixed order on the bound expression, with no feature switch
		/// involved. A DotRef with two operands becomes DotMarker applied to ArrowRes of X and
		/// IdMarker of the AboutBoxKey compound. An AssignRef whose target is such a DotRef becomes
		/// AssignMarker of that same dotted term and ArrowRes of Z. If neither matches,
		/// Compound.nil is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AboutBoxBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp type = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(LispSymbols.Expression).getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cond = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The DotRef test runs first. An AssignRef expression fails it because its functor
			// differs, so it falls through to the assignment test.
			if ((cond = MatchAboutBoxDotRef(type, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cond.getHead()));
				// Only X is carried into the result; the member part is replaced by IdMarker of
				// the AboutBoxKey compound cached in ReservedCompound04.
				return env.lookupVariable(LispSymbols.DotMarker).apply(

env.lookupVariable(LispSymbols.ArrowRes).apply(
env.lookupVariable(LispSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(
env.lookupVariable(LispSymbols.IdMarker).apply(

(DataEnvironmentAtoms.ReservedCompound04 != null ?
		DataEnvironmentAtoms.ReservedCompound04 :
		(DataEnvironmentAtoms.ReservedCompound04 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) DataEnvironmentAtoms.AboutBoxKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))

, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);

			}
			else
			{
				// The same starting frame is passed to the assignment pattern, whose bindings come
				// only from its own match.
				if ((cond = MatchAboutBoxAssign(type, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cond.getHead()));
					// The dotted term is built exactly as in the branch above, then paired with
					// ArrowRes of the value bound to ZSymbol inside AssignMarker.
					return env.lookupVariable(LispSymbols.AssignMarker).apply(

env.lookupVariable(LispSymbols.DotMarker).apply(

env.lookupVariable(LispSymbols.ArrowRes).apply(
env.lookupVariable(LispSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(

env.lookupVariable(LispSymbols.IdMarker).apply(

(DataEnvironmentAtoms.ReservedCompound04 != null ?
		DataEnvironmentAtoms.ReservedCompound04 :
		(DataEnvironmentAtoms.ReservedCompound04 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) DataEnvironmentAtoms.AboutBoxKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))

, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(

env.lookupVariable(LispSymbols.ArrowRes).apply(
env.lookupVariable(LispSymbols.ZSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);

				}
				else
				{
					cond = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
			}
		}


		/// <summary>
		/// AssignRef functor check. The operands after it, target first, go to
		/// MatchAboutBoxAssignArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAboutBoxAssign(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null)
			{
				return MatchAboutBoxAssignArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches the target first and flatmaps the result through label 0, so call's case 0 binds
		/// the value from the remaining operands. An AssignRef with no operands fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAboutBoxAssignArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchAboutBoxAssignTarget(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Tail step for label 0, where exp is the operand list after the target. It needs at least
		/// two elements but binds only the first as ZSymbol. Example: (AssignRef t v w) gives Z =
		/// v, while (AssignRef t v) leaves (v), which fails, so that assignment does not match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAboutBoxValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.ZSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The assignment target must be a DotRef and follows the same two-operand rule as a bare
		/// dotted reference.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAboutBoxAssignTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
			{
				return BindAboutBoxAssignTarget(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds X and Y from the target; BindAboutBoxValue later extends this frame with Z.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAboutBoxAssignTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// First pattern tried by AboutBoxBody: a DotRef functor check on the whole expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAboutBoxDotRef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
			{
				return BindAboutBoxDotRef(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Exactly two operands, bound as X then Y; one or three operands give theEmptyStream, and
		/// AboutBoxBody then tries the assignment pattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAboutBoxDotRef(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}
