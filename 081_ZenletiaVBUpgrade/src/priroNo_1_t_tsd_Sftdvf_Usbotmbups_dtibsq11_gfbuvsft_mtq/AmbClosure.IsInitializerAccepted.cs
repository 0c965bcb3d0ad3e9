/*
 * Matches declaration-shaped s-expressions against fixed patterns, builds a replacement expression
 * from the bound parts, and evaluates an amb-style choice over alternatives, all as methods of
 * AmbClosure. Each pattern is a chain of steps: a Functor method asks
 * WfeHelper.wfeFunctorCheckExpression whether the head is the expected ParserSymbols symbol, an
 * Arguments method walks the tail, and a Bind method adds one Binding to the frame. A failed step
 * returns KStream.theEmptyStream, and a successful one returns the extended frame, which is itself
 * a Flowable, as the result. Where a match has further steps, the stream goes to flatmap or
 * interleave together with a GenericInternalFunction or GenericPromise that carries this closure,
 * a call index and an argument array, so the next step runs later through the closure's
 * delayed-call dispatch. IsInitializerAccepted and BuildTryAssignment look up the same
 * ParserSymbols names (VarName, Expr, VarType) in an Environment to read the matched parts back.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
	using System;
	
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.matcher;
	
	using Zenletia.Kablok.Runtime.utils;
	
	public partial class AmbClosure : ClosureAtom
	{
		
		/// <summary>
		/// Returns Globals.FALSE when the IsEqual function found in env judges the VarName value
		/// equal to UsingDefaultsTable.UnderscoreSeparator; otherwise it returns whatever the
		/// IsValidInitValue function found in env yields for the Expr value. It expects env to
		/// provide IsEqual, IsValidInitValue, VarName and Expr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsInitializerAccepted(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// guard holds the negated equality test; both branches below set it before it is read.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable guard;
			// Builds the two-element argument list (VarName value, UnderscoreSeparator) with
			// crossCons onto nil and applies IsEqual with a null second argument. Only the head of
			// the result is checked, by reference against Globals.FALSE, so any head other than
			// that exact object counts as equal.
			if ((object)env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.IsEqual).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.VarName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.UsingDefaultsTable.UnderscoreSeparator).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Names are equal, so the guard becomes false and the return below skips the
				// initializer check.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				guard = falseValue;
			}
			else
			{
				// Names differ, so the guard is TRUE and the initializer check runs.
				guard = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			// Traced: if IsEqual yields a stream headed by Globals.FALSE, guard is TRUE and the
			// result is IsValidInitValue applied to the one-element list (Expr value). If IsEqual
			// yields anything else, guard is FALSE and Globals.FALSE comes back without
			// IsValidInitValue being called.
			return (object)guard.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.IsValidInitValue).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.Expr).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclaration2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Forwards to BindDeclaration2 without change.
			return BindDeclaration2(exp, cframe, env, globals);
		}

		/// <summary>
		/// Records the whole expression under ParserSymbols.Decl and then runs the step registered
		/// at call index 19 for each frame in the result. It performs no shape check of its own, so
		/// any expression gets the Decl binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDeclaration2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The null is only a placeholder; the variable is assigned from cframe before it is
			// used.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable boundFrame = null;
			// The code keeps the frame returned by addBinding, and that returned frame is what
			// flatmap walks.
			cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.Decl, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp)))));
			boundFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = boundFrame;
			Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.AmbClosure closure = this;
			// Index 19 is interpreted by this closure's DelayedCallInterface implementation, so it
			// must stay in step with that implementation.
			int callIndex = 19;
			// The array holds exp, env and globals but not the frame; the continuation gets each
			// frame as the element flatmap supplies.
			object[] arguments = new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals)};
			return frames.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure), callIndex, arguments)));
		}

		/// <summary>
		/// Tries the variable-list pattern and a second alternative on the same expression and
		/// returns both sets of results interleaved.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariableListAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return InterleaveVariableListMatches(exp, cframe, env, globals);
		}

		/// <summary>
		/// Yields results from the VariableList pattern and merges in results from the alternative
		/// at call index 18. That alternative is wrapped in a GenericPromise, so it is built only
		/// when interleave asks for it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveVariableListMatches(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Captured before the first match runs, so the deferred alternative receives the frame
			// this method was called with.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			// Even when this gives the empty stream it is still interleaved, so the result then
			// comes only from the deferred alternative.
			matches = MatchVariableListFunctor(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstMatches = matches;
			Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.AmbClosure closure = this;
			// Index 18 names the deferred alternative in this closure's dispatch, and that target
			// receives the arguments in the order exp, frame, env, globals.
			int callIndex = 18;
			object[] arguments = new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) originalFrame), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals)};
			return firstMatches.interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure), callIndex, arguments)));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariableKeyword2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchVariableKeywordFunctor(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches an expression headed by ParserSymbols.VariableKeyword and passes its argument
		/// list on; any other expression yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariableKeywordFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression returns null when exp lacks the VariableKeyword head.
			// Otherwise its result replaces exp and is treated as a Compound whose cdr is the
			// argument list: (VariableKeyword v t) passes on (v t).
			if ((object)((exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.VariableKeyword))))) != null)
			{
				return MatchVariableKeywordArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			else
			{
				
				// The empty stream is how every step in these chains reports that nothing matched.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Needs at least one argument. The first must match the VarKeyword pattern, and the rest
		/// of the list goes, unexamined here, to the step at call index 17 for every frame that
		/// match yields. An empty list yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariableKeywordArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Matching the first argument may give several frames or none; with none, flatmap
				// has nothing to continue from.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = MatchVarKeywordFunctor(exp.car, cframe, env, globals);
				Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.AmbClosure closure = this;
				// Index 17 picks the continuation in this closure's dispatch. It receives the
				// remaining arguments, env and globals, and each frame arrives through flatmap.
				int callIndex = 17;
				object[] arguments = new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.cdr), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals)};
				return frames.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure), callIndex, arguments)));
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts only a one-element list and binds its element to ParserSymbols.VarType. For (t)
		/// it binds VarType to t, while () and (t u) give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindVariableType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The inner condition is true when the list is nil or has a second element, so its
			// negation admits only one-element lists.
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.VarType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)))));
				// Frame is itself a Flowable, so returning it yields the matched frame as the
				// result.
				return cframe;
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches an expression headed by ParserSymbols.VarKeyword and checks its arguments; other
		/// shapes give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVarKeywordFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// As in the other functor checks, a non-null result is the matched compound, and its
			// cdr holds the arguments.
			if ((object)((exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.VarKeyword))))) != null)
			{
				return MatchVarKeywordArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Expects exactly two arguments: a name, bound to ParserSymbols.VarName, followed by one
		/// expression that must match the InitValue pattern. For (n (InitValue e)) it binds VarName
		/// to n and, further down, Expr to e. For (), (n) or (n x y) it gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVarKeywordArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// First check: there must be a name to bind.
			bool mismatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!mismatch)
			{
				// The name is bound before the second check, so a later mismatch drops this
				// extended frame by returning the empty stream.
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.VarName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)))));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Second check: after the name exactly one element must remain; nil, or a second
			// remaining element, is a mismatch.
			mismatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!mismatch)
			{
				// The remaining element must itself be an InitValue form, and that step binds
				// Expr.
				return MatchInitValueFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches an expression headed by ParserSymbols.InitValue and binds its single argument;
		/// any other shape gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInitValueFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)((exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.InitValue))))) != null)
			{
				return BindInitExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts exactly one argument and binds it to ParserSymbols.Expr, the name
		/// IsInitializerAccepted and BuildTryAssignment look up in env. (e) binds Expr to e, while
		/// () and (e f) give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInitExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.Expr, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)))));
				return cframe;
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Entry to the list form, used as the first alternative in InterleaveVariableListMatches.
		/// It matches an expression headed by ParserSymbols.VariableList whose single argument must
		/// be a VariableKeyword form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariableListFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)((exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.VariableList))))) != null)
			{
				return MatchVariableListArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The one argument continues into the list copy of the VariableKeyword pattern:
		/// (VariableList a) goes on with a, while (VariableList) or (VariableList a b) give the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariableListArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchListVariableKeywordFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same check as MatchVariableKeywordFunctor, but it continues into the list-specific
		/// methods, so the whole path under VariableList uses its own chain of methods and call
		/// indices.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListVariableKeywordFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)((exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.VariableKeyword))))) != null)
			{
				return MatchListVariableKeywordArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same shape as MatchVariableKeywordArguments, but the first argument is matched with
		/// MatchListVarKeywordFunctor and the rest continues at call index 16.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListVariableKeywordArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = MatchListVarKeywordFunctor(exp.car, cframe, env, globals);
				Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.AmbClosure closure = this;
				// Index 16 differs from the 17 the non-list chain uses, so the two chains can
				// continue into different steps.
				int callIndex = 16;
				object[] arguments = new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.cdr), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals)};
				return frames.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure), callIndex, arguments)));
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same rule as BindVariableType: only a one-element list is accepted, and its element is
		/// bound to VarType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListVariableType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.VarType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)))));
				return cframe;
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// VarKeyword check for the list chain; a match continues into
		/// MatchListVarKeywordArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListVarKeywordFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)((exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.VarKeyword))))) != null)
			{
				return MatchListVarKeywordArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same two-argument rule as MatchVarKeywordArguments. The name is bound to VarName, and
		/// then exactly one InitValue form must follow, which here goes to
		/// MatchListInitValueFunctor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListVarKeywordArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool mismatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!mismatch)
			{
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.VarName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)))));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// As in the non-list chain, exactly one element must remain after the name.
			mismatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!mismatch)
			{
				return MatchListInitValueFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// InitValue check for the list chain; a match continues into BindListInitExpression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListInitValueFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)((exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.InitValue))))) != null)
			{
				return BindListInitExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds the single argument to Expr, as BindInitExpression does; anything but a
		/// one-element list gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListInitExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.Expr, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)))));
				return cframe;
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Builds a new expression by applying the constructor functions bound in env to the
		/// keyword symbols, not by creating Compound nodes directly. From the outside in, the
		/// result is DiscardVariables applied to one Seq form whose items are S1, then
		/// EqualsKeyword(IdKeyword(separator list), Expr), then S2, then DiscardTry(VarName,
		/// Try(...)), then S5. Inside the Try come St1, a CaretKeyword form over Sch and a second
		/// Seq, and then St2. That second Seq holds S3, then VariableKeyword(VarKeyword(VarName,
		/// InitValue(AssignExpr)), VarType), then S4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTryAssignment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The outer sequence uses this seqKeyword, while the inner sequence looks SeqKeyword
			// up again; both lookups give the same binding as long as env is unchanged.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable discardVariables = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.DiscardVariables);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable seqKeyword = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.SeqKeyword);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.S1);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable equalsKeyword = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.EqualsKeyword);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.IdKeyword);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound separatorList;
			// The one-element list holding UnderscoreSeparator is built once and cached in the
			// static UsingDefaultsTable.UsingsCompoundSlot3, and later calls on any instance reuse
			// that same object.
			if ((object)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.UsingDefaultsTable.UsingsCompoundSlot3 != null)
			{
				separatorList = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.UsingDefaultsTable.UsingsCompoundSlot3);
			}
			else
			{
				// First call: UnderscoreSeparator is consed onto nil, giving a list with that
				// single element.
				separatorList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.UsingDefaultsTable.UnderscoreSeparator), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				// Once the list is stored the null test above no longer holds, so this branch runs
				// only while the slot is null.
				Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.UsingDefaultsTable.UsingsCompoundSlot3 = separatorList;
			}
			// crossCons puts one value in front of a list and crossAppend splices a whole list in
			// front. So S1 through S5, St1 and St2 are spliced in as sequences, while each keyword
			// form is a single item, and every apply passes null as its second argument. The
			// VariableKeyword form puts the VarKeyword form first and VarType after it, the
			// argument order MatchVariableKeywordArguments reads.
			return discardVariables.apply(
				seqKeyword.apply(
					s1.crossAppend(
						equalsKeyword.apply(idKeyword.apply(separatorList, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.Expr).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals)
						.crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.S2).crossAppend(
							env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.DiscardTry).apply(
								env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.VarName).crossCons(
									env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.TryKeyword).apply(
										env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.St1).crossAppend(
											env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.CaretKeyword).apply(
												env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.Sch).crossCons(
													env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.SeqKeyword).apply(
														env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.S3).crossAppend(
															env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.VariableKeyword).apply(
																env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.VarKeyword).apply(
																	env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.VarName).crossCons(
																		env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.InitValue).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.AssignExpr).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
																	((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals)
																.crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.VarType).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
																((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals)
															.crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.S4).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
														((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals)
													.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
												((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals)
											.crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.St2).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
										((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals)
									.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
								((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals)
							.crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.S5).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))),
					((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals)
				.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
				((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
		}

		/// <summary>
		/// Starts an amb evaluation with no bindings: PairFrame.nil is the empty frame handed to
		/// the first alternative match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAmb(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return EvaluateAlternatives(exp, emptyFrame, env, globals);
		}

		/// <summary>
		/// Matches the first alternative of exp as a pattern and runs the step at call index 14 for
		/// each frame it yields. Those results are interleaved with EvaluateClauses applied to the
		/// whole list with Globals.FALSE put in front. When exp is nil, or the first alternative
		/// gives theEmptyStream, only the EvaluateClauses part is returned. For exp = (a b),
		/// MatchAlternative sees a and EvaluateClauses receives (FALSE a b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches;
			// condition is true when there is at least one alternative.
			bool condition = !((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == (object)exp);
			if (!condition)
			{
				// With no alternatives EvaluateClauses still runs, on the list holding only
				// Globals.FALSE.
				return EvaluateClauses(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp))), cframe, env, globals);
			}
			else
			{
				// Only the first alternative is matched here; the rest of exp reaches later steps
				// only through the continuation arguments and EvaluateClauses.
				matches = MatchAlternative(exp.car, cframe, env, globals);
				// The test is by reference against the shared KStream.theEmptyStream, the value
				// each matcher step in this class returns on failure.
				condition = (object)matches == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (!condition)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchStream = matches;
					Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.AmbClosure closure = this;
					// Index 14 names the continuation run for each matched frame, and it receives
					// the full alternative list exp, env and globals.
					int callIndex = 14;
					object[] arguments = new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals)};
					// The fallback EvaluateClauses call runs now, before interleave, and is not
					// wrapped in a GenericPromise as in InterleaveVariableListMatches. Its result
					// is cast through object to Forzable, so at runtime it must implement that
					// interface or the cast throws InvalidCastException.
					return matchStream.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure), callIndex, arguments))).interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) (object) EvaluateClauses(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp))), cframe, env, globals)));
				}
				else
				{
					
					// The first alternative yielded nothing, so only the clause evaluation of the
					// same FALSE-prefixed list is returned.
					return EvaluateClauses(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp))), cframe, env, globals);
				}
			}
		}

		/// <summary>
		/// Runs BindMatchedExpression first and hands its resulting stream, with env and globals,
		/// to ResolveMatch, whose output is the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ResolveMatch(BindMatchedExpression(exp, cframe, env, globals), env, globals);
		}
	}
}
