/*
 * Defines three closures that each take an argument list, bind it through MUtils.mmpat under
 * xxxx.z1601, and test the bound expression against two fixed patterns in order. A match on the
 * xxxx.m606 pattern calls the procedure bound to xxxx.z1607 with a five-item quoted list:
 * xxxx.m608, an event name, the string "object", an event-args type name and a trailing constant.
 * A match on the xxxx.m612 pattern calls the same procedure with the single item xxxx.z1613. When
 * neither matches, the closure returns Compound.nil. The classes differ only in the event name,
 * the type name string and the trailing constant, which is xxxx.m640 here and xxxx.m650 in the
 * other two.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

	// Class  : MSDataGridLib_DataGrid_BeforeColUpdate
	[Serializable]
	public class MSDataGridLib_DataGrid_BeforeColUpdate : ClosureAtom
	{

		/// <summary>
		/// The given environment is kept by the base class and read back as this.env when apply
		/// binds its arguments.
		/// </summary>
		public MSDataGridLib_DataGrid_BeforeColUpdate(Environment env) : base(env)
		{
		}

		/// <summary>
		/// The exp parameter is unused; matching runs only on the environment that MUtils.mmpat
		/// builds from args and this.env.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(xxxx.z1601, args, this.env);
			return z1637(env, globals);
		}

		public Flowable z1637(Environment env, Globals globals)
		{
			// Only the head of the value bound to xxxx.z1601 is matched against the patterns.
			Sexp exp = env.lookupVariable(xxxx.z1601).getHead();
			Flowable matches = null;
			// Matching starts from the empty frame; neither pattern binds variables, so a success
			// hands this same empty frame back.
			Frame cframe = PairFrame.nil;
			// Patterns are tried in order and the first success wins; a failed matcher returns
			// KStream.theEmptyStream, which is compared by reference.
			if ((matches = z1639(exp, cframe, env, globals)) !=
				KStream.theEmptyStream)
			{
				// The match is adjoined before the lookup, so the procedure bound to xxxx.z1607 is
				// resolved in the extended environment.
				env = env.adjoin((Frame)matches.getHead());
				// Nested crossCons calls ending in Compound.nil give, outer to inner, five quoted
				// items: xxxx.m608, "BeforeColUpdate", "object", the args type name and xxxx.m640;
				// apply gets null as its second argument.
				return env.lookupVariable(xxxx.z1607).apply(
					new QuotedAtom(xxxx.m608).crossCons(
						new QuotedAtom(new StringAtom("BeforeColUpdate")).crossCons(
							new QuotedAtom(new StringAtom("object")).crossCons(
								new QuotedAtom(new StringAtom("C1.Win.C1TrueDBGrid.BeforeColUpdateEventArgs")).crossCons(
									new QuotedAtom(xxxx.m640).crossCons(
										Compound.nil))))), null, globals);
			}
			else if ((matches = m642(exp, cframe, env, globals)) !=
				KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matches.getHead());
				// The second pattern passes a one-item list holding only the quoted xxxx.z1613.
				return env.lookupVariable(xxxx.z1607).apply(
					new QuotedAtom(xxxx.z1613).crossCons(
						Compound.nil), null, globals);
			}
			else
			{
				matches = PairFrame.nil;
				// When no pattern matches, the closure yields the empty compound and does not
				// fail.
				return Compound.nil;
			}
		}

		public Flowable m642(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// This pattern succeeds only when WfeHelper.wfeFunctorCheckExpression accepts exp
			// against xxxx.m612 and returns non-null; that result replaces exp and is cast to
			// Compound so that its cdr can be tested.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
				xxxx.m612)) != null)
			{
				return z1641(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable z1641(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Any element left after the checked head makes the match fail; on success the
			// incoming frame is returned unchanged.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable z1639(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// This is the same test as m642 but against xxxx.m606, and z1637 tries it first.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
				xxxx.m606)) != null)
			{
				return m638(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable m638(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}

	// Class  : MSDataGridLib_DataGrid_BeforeDelete
	[Serializable]
	public class MSDataGridLib_DataGrid_BeforeDelete : ClosureAtom
	{

		public MSDataGridLib_DataGrid_BeforeDelete(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(xxxx.z1601, args, this.env);
			return z1647(env, globals);
		}

		/// <summary>
		/// The dispatch is the same as in the column-update class; only the event name, the args
		/// type string and the trailing constant of the first call differ.
		/// </summary>
		public Flowable z1647(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(xxxx.z1601).getHead();
			Flowable matches = null;
			Frame cframe = PairFrame.nil;
			if ((matches = z1649(exp, cframe, env, globals)) !=
				KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matches.getHead());
				// The first pattern yields (xxxx.m608 "BeforeDelete" "object" <args type name>
				// xxxx.m650), with each item quoted.
				return env.lookupVariable(xxxx.z1607).apply(
					new QuotedAtom(xxxx.m608).crossCons(
						new QuotedAtom(new StringAtom("BeforeDelete")).crossCons(
							new QuotedAtom(new StringAtom("object")).crossCons(
								new QuotedAtom(new StringAtom("C1.Win.C1TrueDBGrid.CancelEventArgs")).crossCons(
									new QuotedAtom(xxxx.m650).crossCons(
										Compound.nil))))), null, globals);
			}
			else if ((matches = m652(exp, cframe, env, globals)) !=
				KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matches.getHead());
				return env.lookupVariable(xxxx.z1607).apply(
					new QuotedAtom(xxxx.z1613).crossCons(
						Compound.nil), null, globals);
			}
			else
			{
				matches = PairFrame.nil;
				return Compound.nil;
			}
		}

		/// <summary>
		/// This pattern is reached only after z1649 has returned the empty stream.
		/// </summary>
		public Flowable m652(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
				xxxx.m612)) != null)
			{
				return z1651(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable z1651(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The pattern allows no trailing elements; a success returns the empty starting frame.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable z1649(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
				xxxx.m606)) != null)
			{
				return m648(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable m648(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}

	// Class  : MSDataGridLib_DataGrid_BeforeInsert
	[Serializable]
	public class MSDataGridLib_DataGrid_BeforeInsert : ClosureAtom
	{

		public MSDataGridLib_DataGrid_BeforeInsert(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(xxxx.z1601, args, this.env);
			return z1657(env, globals);
		}

		/// <summary>
		/// The dispatch matches the delete class, including its args type string and xxxx.m650;
		/// only the event name "BeforeInsert" differs.
		/// </summary>
		public Flowable z1657(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(xxxx.z1601).getHead();
			Flowable matches = null;
			Frame cframe = PairFrame.nil;
			if ((matches = z1659(exp, cframe, env, globals)) !=
				KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matches.getHead());
				return env.lookupVariable(xxxx.z1607).apply(
					new QuotedAtom(xxxx.m608).crossCons(
						new QuotedAtom(new StringAtom("BeforeInsert")).crossCons(
							new QuotedAtom(new StringAtom("object")).crossCons(
								new QuotedAtom(new StringAtom("C1.Win.C1TrueDBGrid.CancelEventArgs")).crossCons(
									new QuotedAtom(xxxx.m650).crossCons(
										Compound.nil))))), null, globals);
			}
			else if ((matches = z1661(exp, cframe, env, globals)) !=
				KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matches.getHead());
				return env.lookupVariable(xxxx.z1607).apply(
					new QuotedAtom(xxxx.z1613).crossCons(
						Compound.nil), null, globals);
			}
			else
			{
				matches = PairFrame.nil;
				return Compound.nil;
			}
		}

		/// <summary>
		/// The xxxx.m612 pattern is tried second and leads to the one-item xxxx.z1613 call.
		/// </summary>
		public Flowable z1661(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
				xxxx.m612)) != null)
			{
				return m660(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable m660(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable z1659(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
				xxxx.m606)) != null)
			{
				return m658(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The match fails on any element after the head; otherwise the caller's frame comes back
		/// as the single match.
		/// </summary>
		public Flowable m658(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
