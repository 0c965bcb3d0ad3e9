/*
 * Runs one of four list-matching rules, picked by closureid, on an argument list. Each rule builds
 * a binding frame that ties reserved symbols such as X, S0, S1, Type or ToType to elements or
 * SegmentAtom slices of the list. It then evaluates a body in the closure's environment adjoined
 * with that frame. Deferred steps, a GenericPromise that resumes a segment scan or a
 * GenericInternalFunction used by flatmap, re-enter this object through call with a numeric label.
 * Those labels must match the numbers passed where the objects are built.
 */
using System;

using Zenletia.Kablok.Runtime;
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

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq
{
	[Serializable]
	public class RuleClosure : ClosureAtom
	{
		/// <summary>
		/// Rule 3 pattern: exactly one argument, bound to Type; any other count, including none,
		/// yields the empty stream. The frame itself serves as the result stream, and apply reads
		/// it back with getHead().
		/// </summary>
		public Flowable BindHeadFrame(Compound exp, Environment env, Globals globals)
		{
			Frame bframe = PairFrame.nil;
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				bframe = bframe.addBinding(new Binding(ReservedSymbols.TypeSymbol,(Flowable)exp.car));
				return bframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable LookupFirstMatch(Environment env, Globals globals)
		{
			// For arguments (k) this returns k.
			return env.lookupVariable(ReservedSymbols.TypeSymbol);
		}

		public Flowable StartSegmentMatch(Compound exp, Environment env, Globals globals)
		{
			Frame iframe = PairFrame.nil;
			return ExpandSegmentMatches(exp, exp , iframe, env, globals);
		}

		/// <summary>
		/// Tries each split point: S0 covers iseg up to exp, and exp.car is tested as X. For (a b
		/// c), S0 is empty with X = a; if that fails, setEnd widens S0 to (a) and X = b is tried.
		/// Resumption builds a fresh SegmentAtom, so frames already yielded keep theirs.
		/// </summary>
		public Flowable ExpandSegmentMatches(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame xiframe = cframe;
			Flowable xr = null;
			SegmentAtom XMatched = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(
				new Binding(ReservedSymbols.S0Symbol , XMatched));
			while (exp != Compound.nil)
			{
				// Label 5 resumes from exp.cdr with xiframe, the frame without this S0 binding.
				if ((xr = FlatMapRemainder(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return xr.interleave(new GenericPromise(this, 5, exp , iseg, xiframe, env, globals));
				exp = exp.cdr;
				XMatched.setEnd(exp);
			}
			// exp is nil here, so this is the empty stream.
			return FlatMapRemainder(exp, cframe, env, globals);
		}

		/// <summary>
		/// Keeps the frame binding X only if the type test passes, then label 4 binds S1 to the
		/// rest after that element.
		/// </summary>
		public Flowable FlatMapRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				return ApplyMatchResult(BindSexpFrame(exp.car, cframe, env, globals), env, globals)
				.flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}

		public Flowable AddSegmentBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentFrame(exp, exp, cframe, env, globals);
		}

		public Flowable AddSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(
				new Binding(ReservedSymbols.S1Symbol ,
				new SegmentAtom(exp , Compound.nil)));
		}

		/// <summary>
		/// A non-singleton test result is flatmapped through label 3, which yields the frame once
		/// per value that is not FALSE. A single FALSE drops the frame, and any other single value
		/// keeps it.
		/// </summary>
		public Flowable ApplyMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable mresult;
			if ((object)matchresult == (object)KStream.theEmptyStream)
				return KStream.theEmptyStream;
			mresult = null;
			mresult = 
				ApplyJoinLookup(env.adjoin((Frame)matchresult), globals);
			if ((object)mresult == (object)KStream.theEmptyStream)
				mresult = KStream.theEmptyStream;
			else if (! mresult.isSingletonStream())
				mresult = mresult.flatmap(new GenericInternalFunction(this, 3, matchresult));
			else if ((object)mresult == (object)Globals.FALSE)
				mresult = KStream.theEmptyStream;
			else
				mresult = matchresult;
			return mresult;
		}

		/// <summary>
		/// Applies the GetType function to a list holding X, then the ObjectTypePredicate function
		/// to a list holding that result.
		/// </summary>
		public Flowable ApplyJoinLookup(Environment env, Globals globals)
		{
			Flowable namexlist = env.lookupVariable(ReservedSymbols.ObjectTypePredicateSymbol);
			Flowable exlist = env.lookupVariable(ReservedSymbols.GetTypeSymbol).apply(
				env.lookupVariable(ReservedSymbols.XSymbol)
				.crossCons(Compound.nil)
				, null, globals).crossCons(Compound.nil);
			Flowable uresults = namexlist.apply(exlist, null, globals);
			return uresults;
		}

		public Flowable BindSexpFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(
				new Binding(ReservedSymbols.XSymbol ,
			(Flowable)exp));
			return cframe;
		}

		public Flowable ResolveEmptyTail(Environment env, Globals globals)
		{
			Flowable exlist = env.lookupVariable(ReservedSymbols.GetTypeSymbol).apply(
				env.lookupVariable(ReservedSymbols.XSymbol)
				.crossCons(Compound.nil)
				, null, globals);
			return exlist;
		}

		/// <summary>
		/// Rule 1 pattern: for (a b c), X = a and S0 covers (b c); an empty list fails.
		/// </summary>
		public Flowable BindFirstAndRest(Compound exp, Environment env, Globals globals)
		{
			Frame iframe = PairFrame.nil;
			if ((object)exp != (object)Compound.nil)
			{
				iframe = iframe.addBinding(
					new Binding(ReservedSymbols.XSymbol ,
					(Flowable)exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindRestSegmentFrame(exp, exp, iframe, env, globals);
		}

		public Flowable BindRestSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(
				new Binding(ReservedSymbols.S0Symbol ,
				new SegmentAtom(exp , Compound.nil)));
		}

		public Flowable ResolveTailFrame(Environment env, Globals globals)
		{
			Flowable exlist = env.lookupVariable(ReservedSymbols.GetTypeSymbol).apply(
				env.lookupVariable(ReservedSymbols.XSymbol)
				.crossCons(Compound.nil)
				, null, globals);
			return exlist;
		}

		/// <summary>
		/// Rule 0 pattern: one argument that must pass the functor check against Cast.
		/// </summary>
		public Flowable BindHeadOnly(Compound exp, Environment env, Globals globals)
		{
			Frame iframe = PairFrame.nil;
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				return MatchFunctorHead(exp.car, iframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null check result is treated as a compound whose cdr holds the arguments to
			// match.
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp
			, ReservedSymbols.CastSymbol)) != null)
				return MatchArguments(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentSequence(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// BindSingleFrame succeeds only on a one-element tail, so this finds the last argument.
		/// For (p q r), S0 covers (p q) and ToType is r. Label 0 then resumes at nil and adds
		/// nothing.
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame xiframe = cframe;
			Flowable xr = null;
			SegmentAtom XMatched = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(
				new Binding(ReservedSymbols.S0Symbol , XMatched));
			while (exp != Compound.nil)
			{
				if ((xr = BindSingleFrame(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return xr.interleave(new GenericPromise(this, 0, exp , iseg, xiframe, env, globals));
				exp = exp.cdr;
				XMatched.setEnd(exp);
			}
			return BindSingleFrame(exp, cframe, env, globals);
		}

		public Flowable BindSingleFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				cframe = cframe.addBinding(
					new Binding(ReservedSymbols.ToTypeSymbol,
					(Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The Comment-of-Name-of-Ca stream is forced for its effects, its values are discarded,
		/// and ToType's value is returned.
		/// </summary>
		public Flowable ForceAllSolutions(Environment env, Globals globals)
		{
			env.lookupVariable(ReservedSymbols.CommentSymbol).apply( env.lookupVariable(ReservedSymbols.NameSymbol).apply(
				env.lookupVariable(ReservedSymbols.CaSymbol).crossCons(Compound.nil) , null, globals).crossCons(Compound.nil) , null, globals).forceAllSolutions();
			return env.lookupVariable(ReservedSymbols.ToTypeSymbol);
		}

		/// <summary>
		/// Picks the rule apply runs, 0 through 3.
		/// </summary>
		public int closureid = 0;
		public RuleClosure(int cid,Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// state holds the values captured when the promise or function was built, and arg is what
		/// the stream step passes in.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable rr = null;
			switch (label)
			{
				case 6:
					// Labels 6, 2 and 1 adjoin the element's head frame and run a rule body. The
					// environment is also stored in the static InternalFunction.addjoinresult,
					// which every instance shares.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					rr = ResolveEmptyTail(InternalFunction.addjoinresult, (Globals) state [0]);
					break;
				case 5:
					rr = ExpandSegmentMatches(((Compound) state [0]).cdr, (Compound) state [1], (Frame) state [2], (Environment) state [3], (Globals) state [4]);
					break;
				case 4:
					rr = AddSegmentBinding((Compound) state [0], (Frame) arg, (Environment) state [1], (Globals) state [2]);
					break;
				case 3:
					// state[0] is the candidate frame held back by ApplyMatchResult.
					if ((object)arg != (object)Globals.FALSE)
						rr = (Flowable) state [0];
					else
						return KStream.theEmptyStream;
					break;
				case 2:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					rr = ResolveTailFrame(InternalFunction.addjoinresult, (Globals) state [0]);
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					rr = ForceAllSolutions(InternalFunction.addjoinresult, (Globals) state [0]);
					break;
				case 0:
					rr = MatchSegmentSequence(((Compound) state [0]).cdr, (Compound) state [1], (Frame) state [2], (Environment) state [3], (Globals) state [4]);
					break;
			}
			return rr;
		}

		/// <summary>
		/// Under CallXOperatorSymbol, every frame is processed through call; otherwise only the
		/// first frame's body result is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable iframe = null;
			switch (closureid)
			{
				case 3:
					iframe = BindHeadFrame(args, env, globals);
					if ((object)iframe != (object)KStream.theEmptyStream)
						result = LookupFirstMatch(env.adjoin((Frame)iframe.getHead()), globals);
					break;
				case 2:
					iframe = StartSegmentMatch(args, env, globals);
					if ((object)iframe != (object)KStream.theEmptyStream)
					{
						if ((object)exp != (object)ReservedSymbols.CallXOperatorSymbol)
							result = ResolveEmptyTail(env.adjoin((Frame)iframe.getHead()), globals);
						else
							result = iframe.flatmap(new GenericInternalFunction(this, 6, globals));
					}
					break;
				case 1:
					iframe = BindFirstAndRest(args, env, globals);
					if ((object)iframe != (object)KStream.theEmptyStream)
					{
						if ((object)exp != (object)ReservedSymbols.CallXOperatorSymbol)
							result = ResolveTailFrame(env.adjoin((Frame)iframe.getHead()), globals);
						else
							result = iframe.flatmap(new GenericInternalFunction(this, 2, globals));
					}
					break;
				case 0:
					iframe = BindHeadOnly(args, env, globals);
					if ((object)iframe != (object)KStream.theEmptyStream)
					{
						if ((object)exp != (object)ReservedSymbols.CallXOperatorSymbol)
							result = ForceAllSolutions(env.adjoin((Frame)iframe.getHead()), globals);
						else
							result = iframe.flatmap(new GenericInternalFunction(this, 1, globals));
					}
					break;
			}
			// A failed match gives the empty stream under CallXOperatorSymbol and returns a symbol
			// exp unchanged; any other exp throws. A closureid outside 0 to 3 leaves iframe null,
			// so null is returned.
			if ((object)iframe == (object)KStream.theEmptyStream)
			{
				if ((object)exp == (object)ReservedSymbols.CallXOperatorSymbol)
					return KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					return exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return result;
		}

		/// <summary>
		/// The copy keeps closureid, and globals can be null because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure(closureid, env, null);
		}
	}
}
