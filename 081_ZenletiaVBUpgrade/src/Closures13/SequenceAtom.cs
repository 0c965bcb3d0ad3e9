/*
 * Defines two closure atoms, SequenceAtom and ConditionalAtom, each of which holds a closureid
 * from 0 to 3 that picks one pair of methods in apply. The MatchClause method checks the shape of
 * the argument list and returns either a binding frame or KStream.theEmptyStream. The EvalClause
 * method then runs in the closure's environment extended by that frame. Eval clauses look up
 * callables by symbol and apply them to argument lists kept in static ClosureCache fields, which
 * are built on first use and shared by every instance of both classes. When a match fails, apply
 * falls back on its exp argument.
 */
using System;
using System.Security.Cryptography;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using ClosureSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq.ClosureSymbols;
namespace Zenletia.VBUpgrade.Closures13
{
	/// <summary>
	/// Clauses 0 and 3 always call m238708, while clauses 1 and 2 choose their call by testing the
	/// head of m238834 against Globals.FALSE.
	/// </summary>
	[Serializable]
	public	 class SequenceAtom : ClosureAtom
	{
		/// <summary>
		/// The test passes only for a one-element list: exp must not be nil and its cdr must be
		/// nil. For example, (a) binds z1238677 to a, while () or (a b) return the empty stream,
		/// which apply reads as no match.
		/// </summary>
		public	 Flowable MatchClause3(Compound exp, Environment env, Globals globals)
		{
			// The frame starts empty, so the binding added below is the only one the eval clause
			// gains.
			Frame rf = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				rf = rf.addBinding(new Binding(ClosureSymbols.z1238677, (Flowable) exp.car));
				return rf;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Calls the value bound to m238708 with a one-element list holding ClosureCache.z1238879;
		/// the list is created on the first call, stored in m238880, and every later call passes
		/// that same object.
		/// </summary>
		public	 Flowable EvalClause3(Environment env, Globals globals)
		{
			Flowable result = env.lookupVariable(ClosureSymbols.m238708);
			Compound args;
			if (ClosureCache.m238880 != null)
			{
				args = ClosureCache.m238880;
			}
			else
			{
				args = new Compound(ClosureCache.z1238879, Compound.nil);
				ClosureCache.m238880 = args;
			}
			result = result.apply (args, null, globals);
			return result;
		}
		/// <summary>
		/// Uses the same one-element shape test as MatchClause3 but binds nothing, so a match adds
		/// an empty frame to the environment.
		/// </summary>
		public	 Flowable MatchClause2(Compound exp, Environment env, Globals globals)
		{
			Frame rf = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return rf;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// If the head of m238834 is anything but Globals.FALSE, m238830 is called with no
		/// arguments and its result, crossCons'd with nil, becomes the argument list for z1238829;
		/// otherwise m238708 is called with the list cached in m238872.
		/// </summary>
		public	 Flowable EvalClause2(Environment env, Globals globals)
		{
			Flowable result;
			if (env.lookupVariable(ClosureSymbols.m238834).getHead() != Globals.FALSE)
				result = env.lookupVariable(ClosureSymbols.z1238829).apply(env.lookupVariable(ClosureSymbols.m238830).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals);
			else
			{
				result = env.lookupVariable(ClosureSymbols.m238708);
				Compound args;
				if (ClosureCache.m238872 != null)
				{
					args = ClosureCache.m238872;
				}
				else
				{
					args = new Compound(ClosureCache.z1238871, Compound.nil);
					ClosureCache.m238872 = args;
				}
				result = result.apply (args, null, globals);
			}
			return result;
		}
		public	 Flowable MatchClause1(Compound exp, Environment env, Globals globals)
		{
			Frame rf = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return rf;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Branches like EvalClause2, except that the inner call to m238830 receives a cached
		/// two-element list (z1238831, z1238865) kept in m238866.
		/// </summary>
		public	 Flowable EvalClause1(Environment env, Globals globals)
		{
			Flowable result;
			if (env.lookupVariable(ClosureSymbols.m238834).getHead() != Globals.FALSE)
			{
				Flowable outer = env.lookupVariable(ClosureSymbols.z1238829);
				Flowable inner = env.lookupVariable(ClosureSymbols.m238830);
				Compound innerArgs;
				if (ClosureCache.m238866 != null)
				{
					innerArgs = ClosureCache.m238866;
				}
				else
				{
					innerArgs = new Compound(ClosureCache.z1238831, new Compound(ClosureCache.z1238865, Compound.nil));
					ClosureCache.m238866 = innerArgs;
				}
				// The inner call runs first, and its result becomes the argument list of the outer
				// call.
				result = outer.apply(inner.apply(innerArgs, null, globals).crossCons(Compound.nil), null, globals);
			}
			else
			{
				result = env.lookupVariable(ClosureSymbols.m238708);
				Compound args;
				if (ClosureCache.m238864 != null)
				{
					args = ClosureCache.m238864;
				}
				else
				{
					args = new Compound(ClosureCache.z1238863, Compound.nil);
					ClosureCache.m238864 = args;
				}
				result = result.apply (args, null, globals);
			}
			return result;
		}
		public	 Flowable MatchClause0(Compound exp, Environment env, Globals globals)
		{
			Frame rf = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return rf;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Shares the cache field m238840 with ConditionalAtom.EvalClause1; both build it from
		/// z1238839, so whichever runs first creates the list the other reuses.
		/// </summary>
		public	 Flowable EvalClause0(Environment env, Globals globals)
		{
			Flowable result = env.lookupVariable(ClosureSymbols.m238708);
			Compound args;
			if (ClosureCache.m238840 != null)
			{
				args = ClosureCache.m238840;
			}
			else
			{
				args = new Compound(ClosureCache.z1238839, Compound.nil);
				ClosureCache.m238840 = args;
			}
			result = result.apply (args, null, globals);
			return result;
		}
		/// <summary>
		/// Fixed at construction; apply handles only the values 0 to 3.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals parameter is not used; the environment is passed to the base class and read
		/// back as env in apply.
		/// </summary>
		public SequenceAtom(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable attempt = null;
			// With any other closureid no case runs, attempt stays null, the fallback below is
			// skipped, and apply returns null.
			switch (closureid)
			{
				case 3:
					attempt = MatchClause3(args, env, globals);
					if (attempt != KStream.theEmptyStream)
					{
						// The head of the match result is cast to Frame and adjoined to the
						// closure's environment, so the eval clause sees the new bindings in front
						// of the captured ones.
						result = EvalClause3(env.adjoin((Frame) attempt.getHead()), globals);
					}
					break;
				case 2:
					attempt = MatchClause2(args, env, globals);
					if (attempt != KStream.theEmptyStream)
					{
						result = EvalClause2(env.adjoin((Frame) attempt.getHead()), globals);
					}
					break;
				case 1:
					attempt = MatchClause1(args, env, globals);
					if (attempt != KStream.theEmptyStream)
					{
						result = EvalClause1(env.adjoin((Frame) attempt.getHead()), globals);
					}
					break;
				case 0:
					attempt = MatchClause0(args, env, globals);
					if (attempt != KStream.theEmptyStream)
					{
						result = EvalClause0(env.adjoin((Frame) attempt.getHead()), globals);
					}
					break;
			}
			// The fallback runs only after a failed match. It makes the empty stream when exp
			// equals z1238699, returns exp itself when it is any other SymbolAtom, and throws
			// otherwise.
			if (attempt == KStream.theEmptyStream)
			{
				if (exp == ClosureSymbols.z1238699)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Builds an atom with the same clause bound to the given environment; passing null for
		/// globals has no effect because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SequenceAtom(closureid, env, null);
		}
	}
	/// <summary>
	/// Uses the same dispatch and fallback as SequenceAtom, but here clauses 1 to 3 always call
	/// m238708, each with its own cached list, and only clause 0 tests m238834. Clauses 2 and 3
	/// bind z1238677, while clauses 0 and 1 only check the shape.
	/// </summary>
	[Serializable]
	public	 class ConditionalAtom : ClosureAtom
	{
		public	 Flowable MatchClause3(Compound exp, Environment env, Globals globals)
		{
			Frame rf = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				rf = rf.addBinding(new Binding(ClosureSymbols.z1238677, (Flowable) exp.car));
				return rf;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Calls m238708 with the one-element list from z1238853, which is cached in m238854 after
		/// the first call.
		/// </summary>
		public	 Flowable EvalClause3(Environment env, Globals globals)
		{
			Flowable result = env.lookupVariable(ClosureSymbols.m238708);
			Compound args;
			if (ClosureCache.m238854 != null)
			{
				args = ClosureCache.m238854;
			}
			else
			{
				args = new Compound(ClosureCache.z1238853, Compound.nil);
				ClosureCache.m238854 = args;
			}
			result = result.apply (args, null, globals);
			return result;
		}
		public	 Flowable MatchClause2(Compound exp, Environment env, Globals globals)
		{
			Frame rf = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				rf = rf.addBinding(new Binding(ClosureSymbols.z1238677, (Flowable) exp.car));
				return rf;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same pattern as EvalClause3, using z1238845 and the cache field m238846.
		/// </summary>
		public	 Flowable EvalClause2(Environment env, Globals globals)
		{
			Flowable result = env.lookupVariable(ClosureSymbols.m238708);
			Compound args;
			if (ClosureCache.m238846 != null)
			{
				args = ClosureCache.m238846;
			}
			else
			{
				args = new Compound(ClosureCache.z1238845, Compound.nil);
				ClosureCache.m238846 = args;
			}
			result = result.apply (args, null, globals);
			return result;
		}
		public	 Flowable MatchClause1(Compound exp, Environment env, Globals globals)
		{
			Frame rf = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return rf;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public	 Flowable EvalClause1(Environment env, Globals globals)
		{
			Flowable result = env.lookupVariable(ClosureSymbols.m238708);
			Compound args;
			if (ClosureCache.m238840 != null)
			{
				args = ClosureCache.m238840;
			}
			else
			{
				args = new Compound(ClosureCache.z1238839, Compound.nil);
				ClosureCache.m238840 = args;
			}
			result = result.apply (args, null, globals);
			return result;
		}
		public	 Flowable MatchClause0(Compound exp, Environment env, Globals globals)
		{
			Frame rf = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return rf;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The true branch matches SequenceAtom.EvalClause1, but its cached inner list (z1238831,
		/// m238832) is kept in z1238833, and the false branch uses the list from z1238827 cached in
		/// m238828.
		/// </summary>
		public	 Flowable EvalClause0(Environment env, Globals globals)
		{
			Flowable result;
			if (env.lookupVariable(ClosureSymbols.m238834).getHead() != Globals.FALSE)
			{
				Flowable outer = env.lookupVariable(ClosureSymbols.z1238829);
				Flowable inner = env.lookupVariable(ClosureSymbols.m238830);
				Compound innerArgs;
				if (ClosureCache.z1238833 != null)
				{
					innerArgs = ClosureCache.z1238833;
				}
				else
				{
					innerArgs = new Compound(ClosureCache.z1238831, new Compound(ClosureCache.m238832, Compound.nil));
					ClosureCache.z1238833 = innerArgs;
				}
				result = outer.apply(inner.apply(innerArgs, null, globals).crossCons(Compound.nil), null, globals);
			}
			else
			{
				result = env.lookupVariable(ClosureSymbols.m238708);
				Compound args;
				if (ClosureCache.m238828 != null)
				{
					args = ClosureCache.m238828;
				}
				else
				{
					args = new Compound(ClosureCache.z1238827, Compound.nil);
					ClosureCache.m238828 = args;
				}
				result = result.apply (args, null, globals);
			}
			return result;
		}
		public int closureid = 0;
		public ConditionalAtom(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// An unknown closureid returns null, and a failed match resolves through exp exactly as in
		/// SequenceAtom.apply.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable attempt = null;
			switch (closureid)
			{
				case 3:
					attempt = MatchClause3(args, env, globals);
					if (attempt != KStream.theEmptyStream)
					{
						result = EvalClause3(env.adjoin((Frame) attempt.getHead()), globals);
					}
					break;
				case 2:
					attempt = MatchClause2(args, env, globals);
					if (attempt != KStream.theEmptyStream)
					{
						result = EvalClause2(env.adjoin((Frame) attempt.getHead()), globals);
					}
					break;
				case 1:
					attempt = MatchClause1(args, env, globals);
					if (attempt != KStream.theEmptyStream)
					{
						result = EvalClause1(env.adjoin((Frame) attempt.getHead()), globals);
					}
					break;
				case 0:
					attempt = MatchClause0(args, env, globals);
					if (attempt != KStream.theEmptyStream)
					{
						result = EvalClause0(env.adjoin((Frame) attempt.getHead()), globals);
					}
					break;
			}
			if (attempt == KStream.theEmptyStream)
			{
				if (exp == ClosureSymbols.z1238699)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Keeps closureid, so the copy runs the same clause against the new environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ConditionalAtom(closureid, env, null);
		}
	}
}
