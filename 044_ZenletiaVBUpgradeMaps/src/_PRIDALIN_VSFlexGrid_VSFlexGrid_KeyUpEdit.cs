/*
 * Translates three grid event references (KeyUpEdit, KeyDownEdit and AfterRowColChange) into calls
 * of the environment's native send function. Each class is a closure. Its apply binds the argument
 * list to the grid variable in the closure's own environment, then Dispatch reads the head of that
 * binding and pattern-matches it. A term with the new functor and no arguments yields a send
 * naming the new receiver, the event, two type-name strings and an arguments symbol. A term with
 * the grid functor and no arguments yields a shorter send with the typed receiver and a default
 * symbol. Anything else maps to nil.
 */
namespace Zenletia.VBUpgrade.Maps
{

	using System;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;

	/// <summary>
	/// Maps the grid's KeyUpEdit event to a native event send.
	/// </summary>
	[Serializable()]
	public class _PRIDALIN_VSFlexGrid_VSFlexGrid_KeyUpEdit : ClosureAtom
	{
		public _PRIDALIN_VSFlexGrid_VSFlexGrid_KeyUpEdit(Environment env):base(env)
		{
		}

		/// <summary>
		/// Binding goes through this.env, the environment captured at construction, so the pattern
		/// variable is scoped to this closure rather than to the caller. The exp parameter is not
		/// consulted.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(Symbols.VSFlexGridVariable, args, this.env);
			return Dispatch(env, globals);
		}

		public Flowable Dispatch(Environment env, Globals globals)
		{
			Sexp dpat = env.lookupVariable(Symbols.VSFlexGridVariable).getHead();
			Flowable mres = null;
			Frame emptybindings = PairFrame.nil;
			// The new-object form is tried before the grid form, so if a term satisfied both, only
			// the first branch would run. Matching starts from an empty frame because neither
			// pattern binds variables.
			if ((mres = MatchNew(dpat, emptybindings, env, globals)) != KStream.theEmptyStream)
			{
				// The matched frame is adjoined before the lookup so NativeJsSend resolves in the
				// extended environment. With these argument-free patterns, the frame holds no
				// bindings.
				env = env.adjoin(((Frame) mres.getHead()));
				// Every element is quoted so the send receives the symbols and strings as data
				// rather than evaluating them. The last call argument is null because no
				// expression is passed on.
				return env.lookupVariable(Symbols.NativeJsSend).apply(Compound.list(new QuotedAtom(Symbols.NewReceiver), new QuotedAtom(new StringAtom(@"KeyUpEdit")), new QuotedAtom(new StringAtom(@"object")), new QuotedAtom(new StringAtom(@"C1.Win.C1FlexGrid.KeyEditEventArgs")), new QuotedAtom(Symbols.KeyEditArgs)), null, globals);
			}
			if ((mres = MatchGrid(dpat, emptybindings, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) mres.getHead()));
				return env.lookupVariable(Symbols.NativeJsSend).apply(Compound.list(new QuotedAtom(Symbols.TypedReceiver), new QuotedAtom(new StringAtom(@"KeyUpEdit")), new QuotedAtom(Symbols.KeyEditDefault)), null, globals);
			}
			mres = PairFrame.nil;
			// A term matching neither pattern produces nil rather than the empty stream, so
			// callers get an empty list instead of a match failure.
			return Compound.nil;
		}
		/// <summary>
		/// Succeeds only when the head of the term is the grid functor, since the functor check
		/// returns null otherwise. The cast assumes a non-null result is a Compound whose cdr holds
		/// the arguments.
		/// </summary>
		public Flowable MatchGrid(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.GridFunctor)) != null)
			{
				return MatchGridArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only an empty argument list. A grid term with zero arguments returns the
		/// incoming frame unchanged, while one with any argument returns the empty stream.
		/// </summary>
		public Flowable MatchGridArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same shape as MatchGrid but keyed on the new functor, and it too requires zero arguments
		/// via MatchNewArgs.
		/// </summary>
		public Flowable MatchNew(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.NewFunctor)) != null)
			{
				return MatchNewArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchNewArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Maps the grid's KeyDownEdit event to a native event send.
	/// </summary>
	[Serializable()]
	public class _PRIDALIN_VSFlexGrid_VSFlexGrid_KeyDownEdit : ClosureAtom
	{
		public _PRIDALIN_VSFlexGrid_VSFlexGrid_KeyDownEdit(Environment env):base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(Symbols.VSFlexGridVariable, args, this.env);
			return Dispatch(env, globals);
		}

		/// <summary>
		/// Same flow as the KeyUpEdit dispatcher. Only the event name string differs, and the
		/// new-object send uses the same two type strings and key-edit arguments symbol.
		/// </summary>
		public Flowable Dispatch(Environment env, Globals globals)
		{
			Sexp dpat = env.lookupVariable(Symbols.VSFlexGridVariable).getHead();
			Flowable mres = null;
			Frame emptybindings = PairFrame.nil;
			if ((mres = MatchNew(dpat, emptybindings, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) mres.getHead()));
				return env.lookupVariable(Symbols.NativeJsSend).apply(Compound.list(new QuotedAtom(Symbols.NewReceiver), new QuotedAtom(new StringAtom(@"KeyDownEdit")), new QuotedAtom(new StringAtom(@"object")), new QuotedAtom(new StringAtom(@"C1.Win.C1FlexGrid.KeyEditEventArgs")), new QuotedAtom(Symbols.KeyEditArgs)), null, globals);
			}
			if ((mres = MatchGrid(dpat, emptybindings, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) mres.getHead()));
				// The grid form passes the key-edit default symbol in place of the type strings
				// and arguments symbol.
				return env.lookupVariable(Symbols.NativeJsSend).apply(Compound.list(new QuotedAtom(Symbols.TypedReceiver), new QuotedAtom(new StringAtom(@"KeyDownEdit")), new QuotedAtom(Symbols.KeyEditDefault)), null, globals);
			}
			mres = PairFrame.nil;
			return Compound.nil;
		}
		public Flowable MatchGrid(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.GridFunctor)) != null)
			{
				return MatchGridArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchGridArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchNew(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.NewFunctor)) != null)
			{
				return MatchNewArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchNewArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Maps the grid's AfterRowColChange event to a native event send.
	/// </summary>
	[Serializable()]
	public class _PRIDALIN_VSFlexGrid_VSFlexGrid_AfterRowColChange : ClosureAtom
	{
		public _PRIDALIN_VSFlexGrid_VSFlexGrid_AfterRowColChange(Environment env):base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(Symbols.VSFlexGridVariable, args, this.env);
			return Dispatch(env, globals);
		}

		public Flowable Dispatch(Environment env, Globals globals)
		{
			Sexp dpat = env.lookupVariable(Symbols.VSFlexGridVariable).getHead();
			Flowable mres = null;
			Frame emptybindings = PairFrame.nil;
			if ((mres = MatchNew(dpat, emptybindings, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) mres.getHead()));
				// For this event, the two type strings name the range event-args and handler
				// types, and the range arguments symbol replaces the key-edit one, so the send
				// still has five elements.
				return env.lookupVariable(Symbols.NativeJsSend).apply(Compound.list(new QuotedAtom(Symbols.NewReceiver), new QuotedAtom(new StringAtom(@"AfterRowColChange")), new QuotedAtom(new StringAtom(@"C1.Win.C1FlexGrid.RangeEventArgs")), new QuotedAtom(new StringAtom(@"C1.Win.C1FlexGrid.RangeEventHandler")), new QuotedAtom(Symbols.RangeArgs)), null, globals);
			}
			if ((mres = MatchGrid(dpat, emptybindings, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) mres.getHead()));
				// The grid form pairs the event name with the range default symbol.
				return env.lookupVariable(Symbols.NativeJsSend).apply(Compound.list(new QuotedAtom(Symbols.TypedReceiver), new QuotedAtom(new StringAtom(@"AfterRowColChange")), new QuotedAtom(Symbols.RangeDefault)), null, globals);
			}
			mres = PairFrame.nil;
			return Compound.nil;
		}
		public Flowable MatchGrid(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.GridFunctor)) != null)
			{
				return MatchGridArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchGridArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchNew(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.NewFunctor)) != null)
			{
				return MatchNewArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// As in the other classes, returning cframe on nil is the success signal. Any extra
		/// argument makes Dispatch fall through to nil.
		/// </summary>
		public Flowable MatchNewArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
