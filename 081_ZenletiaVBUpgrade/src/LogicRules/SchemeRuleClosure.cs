/*
 * Implements four pattern-matching rule procedures as one closure, with closureid choosing the
 * behavior. apply first runs a matcher that turns the argument list into a Frame of bindings
 * (handle-name, code, d, decl) or the empty stream. It then evaluates a body against the closure's
 * environment extended with that frame. Matching of an inner expression is delegated to the nested
 * DeclMatcher or SegmentMatcher, which require a (:def handle ...) form whose handle equals the
 * one bound first. When the caller passes callxoperator as exp, ids 1 and 3 process every match
 * through call via flatmap; otherwise only the first match is used.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.LogicRules
{
	[Serializable]
	public class SchemeRuleClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the rule: 0 binds handle and code and returns the code, 1 matches a statement
		/// and builds a ^ application, 2 binds handle and code and returns the :nop result, 3
		/// matches a declaration and returns it. Any other value leaves matchResult null, so
		/// neither switch sets a result and apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; getcopy passes null for it.
		/// </summary>
		public SchemeRuleClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}


		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
			// Each matcher returns either a Frame, used as a one-element stream whose head is read
			// later, or KStream.theEmptyStream on failure.
			switch (closureid)
			{
				case 0 : matchResult = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				BindCodeSegment(args,env,globals); break;
				case 1 : matchResult = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				MatchStatementRule(args,env,globals); break;
				case 3 : matchResult = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				MatchHandleDecl(args,env,globals); break;
				case 2 : matchResult = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				BindHandleAndCode(args,env,globals); break;
			}
			// On failure the result depends on exp: callxoperator yields the empty stream, any
			// other symbol is returned unchanged as a fallback value, and a non-symbol raises
			// OutOfTheLanguageException. The second switch then leaves this result alone.
			if (matchResult == KStream.theEmptyStream)
			{
				if (exp == Symbols.CallXOperatorSymbol)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
				if (exp is SymbolAtom)
					result = exp;
				else
					throw new OutOfTheLanguageException(exp);
				}

			}


// Do the selection or iteration

			switch (closureid)
			{
				// Returns the value bound to code in the extended environment, which is the second
				// argument given to the rule.
				case  0 : if (matchResult != KStream.theEmptyStream)
							{
								result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)GetCode(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead()),globals);
							}
							break;
				// With callxoperator every match frame is fed to call label 0 and the results are
				// joined by flatmap; with any other exp only the head frame is used.
				case  1 : if (matchResult != KStream.theEmptyStream)
							{
								if (exp == Symbols.CallXOperatorSymbol)
									result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)matchResult).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new GenericInternalFunction(this, 0, new object[] { globals }));
								else
								{
									result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)ApplyHandleCrossProduct(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead()),globals);
								}

							}
							break;
				// The frame holds only handle-name and code, so ApplyNop finds :nop in the
				// enclosing environment.
				case  2 : if (matchResult != KStream.theEmptyStream)
							{
								result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)ApplyNop(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead()),globals);
							}
							break;
				// Same split as case 1, but each frame yields the decl binding through call label
				// 1, that is, the whole :def expression that matched.
				case  3 : if (matchResult != KStream.theEmptyStream)
							{
								if (exp == Symbols.CallXOperatorSymbol)
									result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)matchResult).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new GenericInternalFunction(this, 1, new object[] { globals }));
								else
								{
									result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)GetDecl(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead()),globals);
								}

							}
							break;
			}


			return result;
		}

		/// <summary>
		/// Continuation invoked through GenericInternalFunction during flatmap: labels 0 and 1
		/// match the flatmaps built in apply cases 1 and 3, arg is a stream whose head is one match
		/// frame, and state[0] holds the globals captured there.
		/// </summary>
		public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable call
		(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

			switch (label)
			{
				// The extended environment is written to the shared static
				// InternalFunction.addjoinresult before being passed on, so afterwards that field
				// holds the environment of the most recent call.
				case  0 : Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult
					= env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)arg).getHead());
					result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)ApplyHandleCrossProduct(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);break;
				case  1 : Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult
					= env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)arg).getHead());
					result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)GetDecl(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);break;
			}
			return result;
		}

		/// <summary>
		/// Rebinds the same rule to a new environment; closureid is kept and globals is dropped,
		/// since the constructor does not use it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		   {
			   return new SchemeRuleClosure(closureid,env,null);
		}

		/// <summary>
		/// Accepts exactly two arguments, (handle pattern). Example: (h (:def h a)) binds
		/// handle-name to h, then the DeclMatcher checks the second argument; (h) or (h x y) give
		/// the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHandleDecl(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{

		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
			= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.HandleNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&
			exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			// MatchSchArgs matches exp.car with a DeclMatcher starting from cframe, and every
			// resulting frame is passed through a SchMatcherInternalFunction built with sch, a
			// fresh DeclMatcher and the same expression.
			return new
			 MatchSchArgs().apply(new SchMatcherFuncList(new DeclMatcher( env),
										null), exp.car, cframe, env, globals)
					.flatmap(new SchMatcherInternalFunction(Symbols.SchSymbol, new SchMatcherFuncList(

			   new DeclMatcher( env),
			   null), exp.car, env));




		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Returns the value bound to decl, which DeclMatcher.AddDeclBinding sets, so env must include
	/// a frame produced by MatchHandleDecl.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetDecl(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{

		return
						env.lookupVariable(Symbols.DeclSymbol);
	}

	/// <summary>
	/// Needs exactly two arguments: the first becomes handle-name and the second code, and the
	/// frame itself is returned as the match. Example: (h (x 1)) binds code to (x 1); one or three
	/// arguments give the empty stream.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHandleAndCode(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{

		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
			= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.HandleNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CodeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Calls whatever :nop is bound to with no arguments and a null exp.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNop(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{


		return
env.lookupVariable(Symbols.NopKeywordSymbol)
.apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
	}

	/// <summary>
	/// Same shape check as MatchHandleDecl, but the second argument is matched with a
	/// SegmentMatcher, so no decl binding is added.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStatementRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{

		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
			= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.HandleNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&
			exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return new
			 MatchSchArgs().apply(new SchMatcherFuncList(new SegmentMatcher( env),
										null), exp.car, cframe, env, globals)
					.flatmap(new SchMatcherInternalFunction(Symbols.SchSymbol, new SchMatcherFuncList(

			   new SegmentMatcher( env),
			   null), exp.car, env));




		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Evaluates :nop first and crossCons its result onto nil, then crossCons the sch value in
	/// front of that, and applies ^ to the resulting argument list; sch, ^ and :nop must all be
	/// resolvable in env.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyHandleCrossProduct(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{

		return
			env.lookupVariable(Symbols.CaretSymbol)
			.apply(env
			.lookupVariable(Symbols.SchSymbol)
			.crossCons(env.lookupVariable(Symbols.NopKeywordSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
			.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			), null, globals);
	}

	/// <summary>
	/// Same shape rule as BindHandleAndCode; apply case 0 then returns the code rather than running
	/// :nop.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCodeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{

		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
			= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.HandleNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CodeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Returns the code value bound by BindCodeSegment in the frame adjoined by apply.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetCode(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{

		return
						env.lookupVariable(Symbols.CodeSymbol);
	}



	/// <summary>
	/// Matches a (:def handle ...) form against a frame that already binds handle-name, and on
	/// success adds d (the elements after the handle) and decl (the whole form).
	/// </summary>
	[Serializable]
	public class DeclMatcher : SchMatcherFunc
	{
		Environment env = null;

		public DeclMatcher(Environment e)
		{
			this.env = e;
		}
		public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchDeclSexp(exp, cframe, env, globals);
		}



		/// <summary>
		/// Label 0 is the flatmap step set up in MatchDeclSexp: state holds the original
		/// expression, env and globals, and arg is one frame produced by MatchDefBody.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Flowable result = null;


			switch (label)
			{
				case  0 :

					result = (Flowable)AddDeclBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);

					break;

			}

			return result;
		}

		/// <summary>
		/// Precondition: cframe binds handle-name. The first element must be equalp to its first
		/// value, and the rest becomes the segment. Example: with handle h, exp (h a b) binds d to
		/// the segment (a b); (k a b) or nil gives the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCdrAfterHandle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{


			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&
				cframe.getBinding(Symbols.HandleNameSymbol).firstValue().equalp(exp.car))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}



			return
				BindDeclSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds d to a SegmentAtom running from exp to nil; after (h), exp is nil, so the segment
		/// both starts and ends at nil. The extended frame is returned as the single match.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDeclSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{


			return
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.DataSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// exp is passed by value, so the flatmap captures the expression as received here, not
		/// what the functor check inside MatchDefBody returned; each matching frame then gets decl
		/// bound to it.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Flowable result = null;

			result
			   = MatchDefBody(exp, cframe, env, globals);
			return result.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
		}

		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// A null return from the functor check means exp is not a :def form and yields the
			// empty stream; otherwise its cdr drops the :def head.
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DefKeywordSymbol);

			if (exp != null)
			{
				return MatchCdrAfterHandle(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}



		}

		/// <summary>
		/// Adds decl bound to the matched expression; the frame arrives from flatmap as arg and is
		/// returned as one result.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddDeclBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{


			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.DeclSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
			exp
			));



			return
					cframe;


		}
	}

	/// <summary>
	/// Same :def and handle test as DeclMatcher, but it binds only d and has no decl step, so
	/// MatchStatementRule frames get no decl binding from it.
	/// </summary>
	[Serializable]
	public class SegmentMatcher : SchMatcherFunc
	{
		Environment env = null;

		public SegmentMatcher(Environment e)
		{
			this.env = e;
		}
		public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchDefSexp(exp, cframe, env, globals);
		}



		/// <summary>
		/// Binds d to a SegmentAtom from exp to nil and returns the extended frame as the single
		/// match.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{


			return
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.DataSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Requires cframe to bind handle-name. Example: with handle h, exp (h x) matches and binds
		/// d over (x); a different first element or nil fails with the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{


			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&
				cframe.getBinding(Symbols.HandleNameSymbol).firstValue().equalp(exp.car))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}



			return
				BindSegmentBinding(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Strips the :def head when the functor check passes; a null return means no match.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DefKeywordSymbol);

			if (exp != null)
			{
				return MatchSegmentTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}



		}
	}




	}
}
