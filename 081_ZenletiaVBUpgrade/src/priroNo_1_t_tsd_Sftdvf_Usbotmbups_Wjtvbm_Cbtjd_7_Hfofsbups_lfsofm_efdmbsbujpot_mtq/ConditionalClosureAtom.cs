/*
 * Implements four pattern-matched closures selected by closureid. Each closure matches its
 * argument list, may bind the first argument to IncVarSize, and runs a body that picks a type by
 * applying a procedure looked up in the environment. apply runs the matcher for the current
 * closureid, then either runs the body at once in the environment extended by the match frame, or,
 * when exp is CallXOperator, defers it by flatmapping the match through a GenericInternalFunction
 * whose label routes back into call. Closures 3 and 0 also test the GenerateCsharp guard, and
 * guards that yield a stream are filtered through call labels 2 and 0.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq {
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;



	/// <summary>
	/// Closure whose behaviour is chosen by closureid; the env inherited from ClosureAtom is
	/// extended with each match frame.
	/// </summary>
	[Serializable()]
	public class ConditionalClosureAtom : ClosureAtom
	{

		#region apply : closure 3
		/// <summary>
		/// Accepts exactly two arguments: the first is bound to IncVarSize whatever its value, and
		/// the second must equal TRUE. For (x #t) the frame IncVarSize=x goes on to the guard
		/// check; for (), (x) or (x #t y) the empty stream is returned.
		/// </summary>
		public Flowable RunSingleMatch ( Compound exp, Environment env, Globals globals ) {
			Frame matchframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				matchframe = matchframe.addBinding( new Binding(KeywordSymbols.IncVarSize, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;

			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return CollectMatches(MatchTrueValue(exp.car, matchframe , env, globals), env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Evaluates the GenerateCsharp guard in env extended by the match frame. A single value
		/// keeps the frame unless it is FALSE; a stream of guard values is flatmapped through call
		/// label 2, which yields the frame once for each non-FALSE value.
		/// </summary>
		public Flowable CollectMatches ( Flowable matchresult, Environment env, Globals globals ) {
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;

			Flowable retresult = null;
			retresult = LookupRestVariable(env.adjoin((Frame) matchresult), globals);
			if (retresult == KStream.theEmptyStream)
				retresult = KStream.theEmptyStream;
			else if (retresult.isSingletonStream())
				if (retresult != Globals.FALSE)
					retresult = matchresult;
				else
					retresult = KStream.theEmptyStream;
			else
				retresult = (Flowable)retresult . flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface) this, 2 , new object[]{ matchresult }));
			return retresult;
		}

		public Flowable LookupRestVariable ( Environment env, Globals globals ) {
			return env.lookupVariable(KeywordSymbols.GenerateCsharp);
		}

		/// <summary>
		/// Uses equalp, so any value equal to TRUE passes and the frame is returned unchanged.
		/// </summary>
		public Flowable MatchTrueValue ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
			if (exp.equalp(Globals.TRUE))
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of closure 3. It applies UserTypeType to a one-element list: NullableInt32Type when
		/// IncVarSize is anything but FALSE, otherwise NullableInt16Type. Each list is built on
		/// first use in a static field and reused by later calls.
		/// </summary>
		public Flowable ApplyWhenFlagSet ( Environment env, Globals globals ) {
			Flowable typeproc = env.lookupVariable(KeywordSymbols.UserTypeType);
			if (env.lookupVariable(KeywordSymbols.IncVarSize).getHead() != Globals.FALSE)
			{
				if (SexpressionConstants.CachedCompound10 == null)
					SexpressionConstants.CachedCompound10 = new Compound(SexpressionConstants.NullableInt32Type, Compound.nil);
				return (Flowable) typeproc.apply(SexpressionConstants.CachedCompound10, null, globals);
			}
			if (SexpressionConstants.CachedCompound11 == null)
				SexpressionConstants.CachedCompound11 = new Compound(SexpressionConstants.NullableInt16Type, Compound.nil);
			return (Flowable) typeproc.apply(SexpressionConstants.CachedCompound11, null, globals);
		}
		#endregion apply

		#region apply : closure 2

		/// <summary>
		/// Closure 2 matcher: needs exactly two arguments with the second equal to TRUE, and binds
		/// the first to IncVarSize. Unlike closure 3, it has no guard.
		/// </summary>
		public Flowable BindIfTrueArgument ( Compound exp, Environment env, Globals globals ) {
			Frame matchframe = PairFrame.nil;
			if (exp.Length() != 2)
				return KStream.theEmptyStream;
			matchframe = matchframe.addBinding( new Binding(KeywordSymbols.IncVarSize, (Flowable) exp.car));
			exp = exp.cdr;
			if (!exp.car.equalp(Globals.TRUE))
				return KStream.theEmptyStream;
			return matchframe;
		}

		/// <summary>
		/// Makes the same choice as ApplyWhenFlagSet, but uses the Vb type variants and their own
		/// cache fields 12 and 13.
		/// </summary>
		public Flowable ApplyWhenFlagSetCached ( Environment env, Globals globals ) {
			Flowable typeproc = env.lookupVariable(KeywordSymbols.UserTypeType);
			if (env.lookupVariable(KeywordSymbols.IncVarSize).getHead() != Globals.FALSE)
			{
				if (SexpressionConstants.CachedCompound12 == null)
					SexpressionConstants.CachedCompound12 = new Compound(SexpressionConstants.NullableInt32VbType, Compound.nil);
				return (Flowable) typeproc.apply(SexpressionConstants.CachedCompound12, null, globals);
			}
			if (SexpressionConstants.CachedCompound13 == null)
				SexpressionConstants.CachedCompound13 = new Compound(SexpressionConstants.NullableInt16VbType, Compound.nil);
			return (Flowable) typeproc.apply(SexpressionConstants.CachedCompound13, null, globals);
		}
		#endregion apply

		#region apply : closure 1

		/// <summary>
		/// Closure 1 matcher: has the same shape as BindIfTrueArgument, but the second argument
		/// must equal FALSE.
		/// </summary>
		public Flowable BindIfFalseArgument ( Compound exp, Environment env, Globals globals ) {
			Frame matchframe = PairFrame.nil;
			if (exp.Length() != 2)
				return KStream.theEmptyStream;
			matchframe = matchframe.addBinding( new Binding(KeywordSymbols.IncVarSize, (Flowable) exp.car));
			exp = exp.cdr;
			if (!exp.car.equalp(Globals.FALSE))
				return KStream.theEmptyStream;
			return matchframe;
		}

		/// <summary>
		/// Applies ShortType when IncVarSize is FALSE and IntType otherwise, each to an empty
		/// argument list.
		/// </summary>
		public Flowable SelectByFlag ( Environment env, Globals globals ) {
			if (env.lookupVariable(KeywordSymbols.IncVarSize).getHead() == Globals.FALSE)
				return (Flowable) env.lookupVariable(KeywordSymbols.ShortType)
					.apply(Compound.nil, null, globals);
			return (Flowable) env.lookupVariable(KeywordSymbols.IntType)
				.apply(Compound.nil, null, globals);

		}
		#endregion apply

		#region apply : closure 0

		/// <summary>
		/// Closure 0 takes exactly one argument, which must equal TRUE. Nothing is bound, so the
		/// frame stays empty.
		/// </summary>
		public Flowable MatchFirstArgument ( Compound exp, Environment env, Globals globals ) {
			Frame matchframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return CollectFirstMatches(MatchTrueFirstValue(exp.car, matchframe , env, globals), env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Filters on the guard the same way as CollectMatches, but a stream guard is flatmapped
		/// through call label 0.
		/// </summary>
		public Flowable CollectFirstMatches ( Flowable matchresult, Environment env, Globals globals ) {
			Flowable retresult = null;
			if (matchresult != KStream.theEmptyStream)
			{
				retresult = LookupRestVariableCopy(env.adjoin((Frame) matchresult), globals);
				if (retresult == KStream.theEmptyStream)
					retresult = KStream.theEmptyStream;
				else if (retresult.isSingletonStream())
					if (retresult != Globals.FALSE)
						retresult = matchresult;
					else
						retresult = KStream.theEmptyStream;
				else
					retresult = (Flowable)retresult . flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface) this, 0 , new object[]{ matchresult }));
				return retresult;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable LookupRestVariableCopy ( Environment env, Globals globals ) {
			return env.lookupVariable(KeywordSymbols.GenerateCsharp);
		}

		public Flowable MatchTrueFirstValue ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
			if (exp.equalp(Globals.TRUE))
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of closure 0: applies UserTypeType to (NullableCharType) without testing
		/// IncVarSize.
		/// </summary>
		public Flowable ApplyCachedEmptyArgs ( Environment env, Globals globals ) {
			Flowable typeproc = env.lookupVariable(KeywordSymbols.UserTypeType);
			if (SexpressionConstants.CachedCompound14 == null)
				SexpressionConstants.CachedCompound14 = new Compound(SexpressionConstants.NullableCharType, Compound.nil);
			return (Flowable) typeproc.apply(SexpressionConstants.CachedCompound14, null, globals);
		}
		#endregion apply

		#region call

		/// <summary>
		/// Entry point for the deferred functions created in this class. state[0] holds Globals for
		/// labels 3 and 1, and the match frame for labels 2 and 0.
		/// </summary>
		public override Flowable call ( int label, object[] state, Sexp arg )
		{
			Flowable result = null;
			switch (label)
			{
				case 3:
					// The head of arg is the match frame. The extended environment is stored in
					// the shared static InternalFunction.addjoinresult before it is passed on.
					InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
					result = ApplyWhenFlagSet(InternalFunction.addjoinresult,(Globals) state[0]);
				break;
				case 2:
					// Guard filter: a non-FALSE guard value yields the saved frame, and FALSE
					// drops it by returning the empty stream.
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
				break;
				case 1:
					InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
					result = ApplyCachedEmptyArgs(InternalFunction.addjoinresult,(Globals) state[0]);
				break;
				case 0:
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
				break;
			}
			return result;
		}
		#endregion

	#region layout

	/// <summary>
	/// Selects which of the four closures apply and call run; only the constructor sets it.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// The globals argument is not used.
	/// </summary>
	public ConditionalClosureAtom(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
	}

	/// <summary>
	/// When exp is CallXOperator, closures 3 and 0 defer their body over each match through
	/// flatmap, with labels 3 and 1. Otherwise the body runs at once on the head of the match
	/// result, and closures 2 and 1 always run this way.
	/// </summary>
	public override Flowable apply ( Compound args, Flowable exp, Globals globals ) {
		Flowable result = null;
		Flowable matchresult = null;
		switch (closureid)
		{
			case 3:
				matchresult = RunSingleMatch(args, env, globals);
				if (matchresult != KStream.theEmptyStream)
					if (exp != KeywordSymbols.CallXOperator)
						result = ApplyWhenFlagSet(env.adjoin((Frame) matchresult.getHead()), globals);
					else
						result = (Flowable)matchresult . flatmap((InternalFunction) new GenericInternalFunction(this, 3, new object[]{ globals }));
			break;

			case 2:
				matchresult = BindIfTrueArgument(args, env, globals);
				if (matchresult != KStream.theEmptyStream)
						result = ApplyWhenFlagSetCached(env.adjoin((Frame) matchresult.getHead()), globals);
			break;

			case 1:
				matchresult = BindIfFalseArgument(args, env, globals);
				if (matchresult != KStream.theEmptyStream)
						result = SelectByFlag(env.adjoin((Frame) matchresult.getHead()), globals);
			break;

			case 0:
				matchresult = MatchFirstArgument(args, env, globals);
				if (matchresult != KStream.theEmptyStream)
					if (exp != KeywordSymbols.CallXOperator)
						result = ApplyCachedEmptyArgs(env.adjoin((Frame) matchresult.getHead()), globals);
					else
						result = (Flowable)matchresult . flatmap((InternalFunction) new GenericInternalFunction(this, 1, new object[]{ globals }));
			break;
		}

		// With no match, CallXOperator gives an empty result, a symbol exp is returned unchanged,
		// and any other exp raises OutOfTheLanguageException.
		if (matchresult == KStream.theEmptyStream)
			if (exp == KeywordSymbols.CallXOperator)
				return KStream.theEmptyStream;
			else if (exp is SymbolAtom)
				return exp;
			else
				throw new OutOfTheLanguageException(exp);
		return result;
	}

	/// <summary>
	/// The copy keeps closureid but is bound to the given environment.
	/// </summary>
	public override ClosureAtom getcopy ( Environment env ) {
		return new ConditionalClosureAtom(closureid, env, null);
	}

	#endregion layout
	}
}
