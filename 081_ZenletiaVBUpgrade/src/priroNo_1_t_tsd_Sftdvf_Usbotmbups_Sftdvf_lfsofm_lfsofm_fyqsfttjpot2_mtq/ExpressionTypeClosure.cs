/*
 * Implements four related Kablok callables inside one ClosureAtom, chosen by closureid: an
 * expression-type lookup taking one argument, a predicate variant taking two, an identifier
 * variant that first checks the argument's type, and a constant classifier. apply first matches
 * the argument list into a Frame of bindings, or KStream.theEmptyStream on mismatch. It then
 * adjoins that frame to the closure's environment and runs the matching body. Lazy steps are
 * deferred through GenericPromise and GenericInternalFunction objects that carry this instance, a
 * numeric label and a state array back into call, so each label and state layout there must stay
 * in step with the place that builds the object. The three lookup bodies catch
 * UserThrownKablokException whose type is the quoted rescue-error symbol, send a warning naming X,
 * and re-raise through the language's throw function. They rethrow any other
 * UserThrownKablokException unchanged.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq
{
#pragma warning disable 0162


#pragma warning disable 0219



	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	/// <summary>
	/// Serializable closure whose behaviour is fixed at construction by closureid: 0 expression
	/// type, 1 predicate type, 2 identifier type, 3 constant type. Every instance holds all four
	/// code paths. The env used unqualified throughout is the one handed to the base ClosureAtom
	/// constructor.
	/// </summary>
	[System.Serializable]
	public class ExpressionTypeClosure  : ClosureAtom 
	{

		/// <summary>
		/// Accepts exactly one argument. A nil list, or a list whose cdr is not nil, returns the
		/// empty stream, which apply reads as a mismatch. For one argument it binds X in a fresh
		/// frame and then runs the constant predicate on X, so an argument the predicate rejects is
		/// also a mismatch and never reaches DispatchConstantType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConstantTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;

			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The two-part test means length exactly one; for (a b) the cdr is (b), so the else
			// branch rejects it.
			if(   exp != Compound.nil && exp.cdr == Compound.nil  )  { 
				matched = this.FilterConstantPredicate(this.BindConstantArg(exp.car, cframe, env, globals), env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return matched;
		}

		
		/// <summary>
		/// Turns the constant predicate's answer into a match result. An empty input or an empty
		/// predicate result gives the empty stream. A single answer equal to Globals.FALSE gives
		/// the empty stream, and any other single answer passes matchresult through unchanged. With
		/// several answers, the stream is flatmapped through label 7 in call, which keeps one copy
		/// of the frame per non-FALSE answer; answers (TRUE, FALSE, 5) therefore yield the frame
		/// twice.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterConstantPredicate(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable check = null;

			if(   matchresult == KStream.theEmptyStream  )  { 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			check = null;
			// matchresult is cast to Frame because BindConstantArg returns a frame here. It is
			// adjoined only for this evaluation, so the predicate sees X bound to the argument,
			// while the env parameter itself is not reassigned.
			check = this.EvalConstantPredicate(env.adjoin(( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) matchresult), globals);
			if(   check == KStream.theEmptyStream  )  { 
				check = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else {
				// A singleton answer is compared with Globals.FALSE directly instead of through
				// flatmap, so the common one-answer case builds no extra stream.
				if(  check.isSingletonStream() )  {
					if(   check == Globals.FALSE  )  { 
						check = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} else {
						check = matchresult;
					}
				} else {
					check = check.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{ matchresult}));
				}
			}
			return check;
		}

		/// <summary>
		/// Looks up both the function bound to ConstantPredicateSymbol and the value of X in env.
		/// It applies the function to the one-element list (X), passing null as the expression
		/// argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalConstantPredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

			result = env.lookupVariable(ReservedSymbols.ConstantPredicateSymbol).apply(( ( env.lookupVariable(ReservedSymbols.XSymbol)).crossCons(Compound.nil)), null, globals);
			return result;
		}

		/// <summary>
		/// Adds the binding X to exp on top of cframe and returns the frame typed as Flowable, so
		/// it can be passed straight into FilterConstantPredicate.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConstantArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.XSymbol, exp
			));
			return cframe;
		}

		/// <summary>
		/// Body for closureid 3, reached only after X is bound and has passed the constant
		/// predicate; it delegates to DispatchConstantType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConstantTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return   this.DispatchConstantType(env, globals)
		;
		}

		/// <summary>
		/// Classifies getHead of X's value by trying four tests in order and returning the result
		/// of the matching zero-argument type function. TRUE or FALSE gives the Boolean function,
		/// then the real predicate gives Double, the string predicate gives String, and the number
		/// predicate gives Integer. Because the real test runs before the number test, a value
		/// passing both yields the Double result. If no test matches, it throws
		/// OutOfTheLanguageException with AtomConstants.MatchCaseBang.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchConstantType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame;
			head = ( env.lookupVariable(ReservedSymbols.XSymbol)).getHead();
			matched = null;
			emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Each condition assigns matched before comparing, so the else-if chain stops at the
			// first test that is not the empty stream. The head of that stream is the frame
			// adjoined before the type function runs, which exposes any binding the test made,
			// such as N for the three predicate tests.
			if(  ( ( matched = this.MatchBoolean(head, emptyFrame, env, globals))) != KStream.theEmptyStream )  {
				env = env.adjoin(( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) matched.getHead());
				// For the Boolean case, the frame is the empty PairFrame returned by MatchTrue or
				// MatchFalse, so adjoining adds no bindings.
				return env.lookupVariable(ReservedSymbols.BooleanSymbol).apply(( Compound.nil), null, globals);
			} else if(  ( ( matched = this.FilterRealPredicate(this.BindRealArg(head, emptyFrame, env, globals), env, globals))) != KStream.theEmptyStream )  {
				env = env.adjoin(( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) matched.getHead());
				return env.lookupVariable(ReservedSymbols.DoubleSymbol).apply(( Compound.nil), null, globals);
			} else if(  ( ( matched = this.FilterStringPredicate(this.BindStringArg(head, emptyFrame, env, globals), env, globals))) != KStream.theEmptyStream )  {
				env = env.adjoin(( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) matched.getHead());
				return env.lookupVariable(ReservedSymbols.StringSymbol).apply(( Compound.nil), null, globals);
			} else if(  ( ( matched = this.FilterNumberPredicate(this.BindNumberArg(head, emptyFrame, env, globals), env, globals))) != KStream.theEmptyStream )  {
				env = env.adjoin(( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) matched.getHead());
				return env.lookupVariable(ReservedSymbols.IntegerSymbol).apply(( Compound.nil), null, globals);
			} else {
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(AtomConstants.MatchCaseBang);
			}
		}

		/// <summary>
		/// Applies the same filtering rule as FilterConstantPredicate, but tests N with the number
		/// predicate. Multi-answer results go through label 6 in call, one frame copy per non-FALSE
		/// answer.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterNumberPredicate(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable check = null;

			if(   matchresult == KStream.theEmptyStream  )  { 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			check = null;
			// Adjoins the frame holding N so that EvalNumberPredicate can look N up.
			check = this.EvalNumberPredicate(env.adjoin(( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) matchresult), globals);
			if(   check == KStream.theEmptyStream  )  { 
				check = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else {
				if(  check.isSingletonStream() )  {
					if(   check == Globals.FALSE  )  { 
						check = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} else {
						check = matchresult;
					}
				} else {
					check = check.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{ matchresult}));
				}
			}
			return check;
		}

		/// <summary>
		/// Applies the function bound to NumberPredicateSymbol to the one-element list (N), both
		/// looked up in env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalNumberPredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

			result = env.lookupVariable(ReservedSymbols.NumberPredicateSymbol).apply(( ( env.lookupVariable(ReservedSymbols.NSymbol)).crossCons(Compound.nil)), null, globals);
			return result;
		}

		/// <summary>
		/// Binds N to exp on top of cframe and returns the frame for FilterNumberPredicate.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNumberArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.NSymbol, exp
			));
			return cframe;
		}

		/// <summary>
		/// Applies the same filtering rule as FilterConstantPredicate, but uses the string
		/// predicate over N. Multi-answer results go through label 5 in call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterStringPredicate(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable check = null;

			if(   matchresult == KStream.theEmptyStream  )  { 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			check = null;
			check = this.EvalStringPredicate(env.adjoin(( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) matchresult), globals);
			if(   check == KStream.theEmptyStream  )  { 
				check = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else {
				if(  check.isSingletonStream() )  {
					if(   check == Globals.FALSE  )  { 
						check = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} else {
						check = matchresult;
					}
				} else {
					check = check.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{ matchresult}));
				}
			}
			return check;
		}

		/// <summary>
		/// Applies the function bound to StringPredicateSymbol to the one-element list (N).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalStringPredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

			result = env.lookupVariable(ReservedSymbols.StringPredicateSymbol).apply(( ( env.lookupVariable(ReservedSymbols.NSymbol)).crossCons(Compound.nil)), null, globals);
			return result;
		}

		/// <summary>
		/// Binds N to exp, giving FilterStringPredicate the frame it adjoins.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStringArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.NSymbol, exp
			));
			return cframe;
		}

		/// <summary>
		/// Applies the same filtering rule as FilterConstantPredicate, but uses the real predicate
		/// over N. Multi-answer results go through label 4 in call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterRealPredicate(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable check = null;

			if(   matchresult == KStream.theEmptyStream  )  { 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			check = null;
			check = this.EvalRealPredicate(env.adjoin(( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) matchresult), globals);
			if(   check == KStream.theEmptyStream  )  { 
				check = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else {
				if(  check.isSingletonStream() )  {
					if(   check == Globals.FALSE  )  { 
						check = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} else {
						check = matchresult;
					}
				} else {
					check = check.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{ matchresult}));
				}
			}
			return check;
		}

		/// <summary>
		/// Applies the function bound to RealPredicateSymbol to the one-element list (N).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalRealPredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

			result = env.lookupVariable(ReservedSymbols.RealPredicateSymbol).apply(( ( env.lookupVariable(ReservedSymbols.NSymbol)).crossCons(Compound.nil)), null, globals);
			return result;
		}

		/// <summary>
		/// Binds N to exp, giving FilterRealPredicate the frame it adjoins.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRealArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.NSymbol, exp
			));
			return cframe;
		}

		/// <summary>
		/// Matches when exp equalp Globals.TRUE or Globals.FALSE. The TRUE test runs at once. The
		/// FALSE test is wrapped in a GenericPromise with label 3 and state {exp, frame, env,
		/// globals}, which call unpacks in that order into MatchFalse. interleave merges the two
		/// possible results into one stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoolean(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// cframecca holds the incoming frame for the deferred FALSE test, so that test runs
			// against the same frame the TRUE test received.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframecca = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable trueMatch = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable combined = null;

			trueMatch = this.MatchTrue(exp, cframe, env, globals);
			combined = trueMatch.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[]{ exp, cframecca, env, globals}));
			return combined;
		}

		/// <summary>
		/// Returns cframe unchanged when exp equalp Globals.FALSE and the empty stream otherwise;
		/// it adds no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(   !exp.equalp( Globals.FALSE)  )  { 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		
		/// <summary>
		/// Returns cframe unchanged when exp equalp Globals.TRUE and the empty stream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(   !exp.equalp( Globals.TRUE)  )  { 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Accepts exactly one argument, and AMHelper.isType must accept it for IdentifierSymbol
		/// before X is bound to it. A wrong count and a failed type test both return the empty
		/// stream, which apply treats as not matching.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdentifierArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(   exp != Compound.nil && exp.cdr == Compound.nil  )  { 
				if(   Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ReservedSymbols.IdentifierSymbol, exp.car,  env, globals))  { 
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.XSymbol, exp.car
					));
					return cframe;
				} else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for closureid 2, run with X bound to the identifier argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IdentifierTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return   this.EvalIdentifierType(env, globals)
		;
		}

		/// <summary>
		/// Handles only exceptions whose type equalp the quoted RescueErrorSymbol; any other is
		/// rethrown unchanged with throw c so outer handlers still see it. For a rescue error, it
		/// runs ReportIdentifierUnsolved and flatmaps that result through a KCatchInternalFunction
		/// built from c and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HandleIdentifierTypeError(Zenletia.Kablok.Runtime.exceptions.UserThrownKablokException c, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(  this.MatchIdentifierRescueError(c.type, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,  env, globals) == KStream.theEmptyStream)  {
				throw c;
			} else {
				return   this.ReportIdentifierUnsolved(env, globals)
			.flatmap(new Zenletia.Kablok.Runtime.utils.KCatchInternalFunction(c, globals));
			}
		}

		/// <summary>
		/// Calls the function bound to FormatToWindowSymbol with (UnsolvedVariableWarning X) and
		/// forces all of its solutions, so the call runs now instead of sitting in a lazy stream
		/// nobody reads. It then returns the result of the function bound to ThrowSymbol, applied
		/// to the quoted RescueErrorSymbol and AtomConstants.EmptyString.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReportIdentifierUnsolved(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(ReservedSymbols.FormatToWindowSymbol).apply(AtomConstants.UnsolvedVariableWarning.crossCons(env.lookupVariable(ReservedSymbols.XSymbol).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			return env.lookupVariable(ReservedSymbols.ThrowSymbol).apply(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(ReservedSymbols.RescueErrorSymbol).crossCons(AtomConstants.EmptyString.crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Guards every later element of a result stream. Empty and single-element streams are
		/// returned as they are. A longer stream returns its head interleaved with a label-2
		/// promise, which forces the tail inside the same catch and then recurses. Without this
		/// step, an exception raised while forcing the tail would escape EvalIdentifierType, whose
		/// try covers only the first step.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueIdentifierType(Zenletia.Kablok.Runtime.evaluator.streams.Flowable result, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(   result == KStream.theEmptyStream || result.isSingletonStream()  )  { 
				return   result;
			} else {
				return result.getHead().interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[]{ result, env, globals}));
			}
		}

		/// <summary>
		/// Applies the expression-type callable for X to nullArgs. If that throws
		/// UserThrownKablokException, handled holds the rescue result and is returned. Otherwise
		/// handled stays null, and value goes through ContinueIdentifierType. The null test on
		/// handled is what separates the two paths.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalIdentifierType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable handled = null;
			// MUtils.the_sexecuting receives ExpressionTypeSymbol and the value bound to X, and
			// returns the Flowable that is applied below.
			try {			Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeFunction	 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ReservedSymbols.ExpressionTypeSymbol, env.lookupVariable(ReservedSymbols.XSymbol)
			);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound nullArgs;
			// nullArgs is a one-element list whose element is nil. The first call builds it and
			// caches it in the static AtomConstants.NullCompoundA, and later calls reuse that same
			// Compound.
			if( AtomConstants.NullCompoundA != null) nullArgs = AtomConstants.NullCompoundA;
			else {nullArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, Compound.nil); AtomConstants.NullCompoundA = nullArgs;}

			value
			 = typeFunction.apply(nullArgs, null, globals)
			;		} catch (Zenletia.Kablok.Runtime.exceptions.UserThrownKablokException c){
				handled = this.HandleIdentifierTypeError(c, env, globals);
			}

			result	 = handled;
			if(  result == null) {
				result = this.ContinueIdentifierType(value, env, globals);
			}

			return result;
		}

		/// <summary>
		/// Compares exp with a freshly built QuotedAtom of RescueErrorSymbol using equalp. A match
		/// returns cframe, which is PairFrame.nil at the call site. Otherwise it returns the empty
		/// stream, which makes the handler rethrow.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdentifierRescueError(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
			if(   exp.equalp(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(ReservedSymbols.RescueErrorSymbol))  )  { 
				matched = cframe;
				return matched;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts exactly two arguments. For (e p), X is bound to e and GlobalPredicateSymbol to p
		/// in one frame; any other length returns the empty stream. Neither value is checked
		/// further.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPredicateTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(   exp.Length() == 2  )  { 
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.XSymbol, exp.car
				));
				// Steps past the first element so that exp.car becomes the second argument.
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.GlobalPredicateSymbol, exp.car
				));
				exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for closureid 1, run with X and GlobalPredicateSymbol bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PredicateTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return   this.EvalPredicateType(env, globals)
		;
		}

		/// <summary>
		/// Applies the same rescue rule as HandleIdentifierTypeError, using
		/// MatchPredicateRescueError. A matching error goes through ReportPredicateUnsolved and
		/// KCatchInternalFunction, and any other error is rethrown.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HandlePredicateTypeError(Zenletia.Kablok.Runtime.exceptions.UserThrownKablokException c, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(  this.MatchPredicateRescueError(c.type, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,  env, globals) == KStream.theEmptyStream)  {
				throw c;
			} else {
				return   this.ReportPredicateUnsolved(env, globals)
			.flatmap(new Zenletia.Kablok.Runtime.utils.KCatchInternalFunction(c, globals));
			}
		}

		/// <summary>
		/// Forces the warning naming X through the FormatToWindowSymbol function, then returns the
		/// ThrowSymbol call with the quoted RescueErrorSymbol and AtomConstants.EmptyString.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReportPredicateUnsolved(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(ReservedSymbols.FormatToWindowSymbol).apply(AtomConstants.UnsolvedVariableWarning.crossCons(env.lookupVariable(ReservedSymbols.XSymbol).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			return env.lookupVariable(ReservedSymbols.ThrowSymbol).apply(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(ReservedSymbols.RescueErrorSymbol).crossCons(AtomConstants.EmptyString.crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Guards the predicate-type result stream the same way as ContinueIdentifierType, but uses
		/// label-2-style promises under label 1, so each forced tail is handled by
		/// HandlePredicateTypeError.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinuePredicateType(Zenletia.Kablok.Runtime.evaluator.streams.Flowable result, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(   result == KStream.theEmptyStream || result.isSingletonStream()  )  { 
				return   result;
			} else {
				return result.getHead().interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[]{ result, env, globals}));
			}
		}

		/// <summary>
		/// Works like EvalExpressionType, except the callable for X is applied to the one-element
		/// list holding the value of GlobalPredicateSymbol. Only the first step is inside the try;
		/// ContinuePredicateType covers the rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalPredicateType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable handled = null;
			try {			value	 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ReservedSymbols.ExpressionTypeSymbol, env.lookupVariable(ReservedSymbols.XSymbol)
			)
			.apply(env.lookupVariable(ReservedSymbols.GlobalPredicateSymbol).crossCons(Compound.nil), null, globals);	} catch (Zenletia.Kablok.Runtime.exceptions.UserThrownKablokException c){
				handled = this.HandlePredicateTypeError(c, env, globals);
			}

			result	 = handled;
			if(  result == null) {
				result = this.ContinuePredicateType(value, env, globals);
			}

			return result;
		}

		/// <summary>
		/// Returns cframe when exp equalp the quoted RescueErrorSymbol and the empty stream
		/// otherwise, which makes HandlePredicateTypeError rethrow.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPredicateRescueError(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
			if(   exp.equalp(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(ReservedSymbols.RescueErrorSymbol))  )  { 
				matched = cframe;
				return matched;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		
		
		/// <summary>
		/// Accepts exactly one argument and binds X to it without any type check. A nil list or a
		/// longer list returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(   exp != Compound.nil && exp.cdr == Compound.nil  )  { 
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.XSymbol, exp.car
				));
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for closureid 0, run with X bound to the single argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpressionTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return   this.EvalExpressionType(env, globals)
		;
		}

		/// <summary>
		/// Applies the same rescue rule as the other two handlers, using
		/// MatchExpressionRescueError, ReportExpressionUnsolved and KCatchInternalFunction. Any
		/// non-rescue error is rethrown unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HandleExpressionTypeError(Zenletia.Kablok.Runtime.exceptions.UserThrownKablokException c, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(  this.MatchExpressionRescueError(c.type, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,  env, globals) == KStream.theEmptyStream)  {
				throw c;
			} else {
				return   this.ReportExpressionUnsolved(env, globals)
			.flatmap(new Zenletia.Kablok.Runtime.utils.KCatchInternalFunction(c, globals));
			}
		}

		/// <summary>
		/// Forces the warning naming X, then returns the ThrowSymbol call with the quoted
		/// RescueErrorSymbol and AtomConstants.EmptyString.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReportExpressionUnsolved(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(ReservedSymbols.FormatToWindowSymbol).apply(AtomConstants.UnsolvedVariableWarning.crossCons(env.lookupVariable(ReservedSymbols.XSymbol).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			return env.lookupVariable(ReservedSymbols.ThrowSymbol).apply(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(ReservedSymbols.RescueErrorSymbol).crossCons(AtomConstants.EmptyString.crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Guards the expression-type result stream with label-0 promises, so each forced tail is
		/// handled by HandleExpressionTypeError and rewrapped here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueExpressionType(Zenletia.Kablok.Runtime.evaluator.streams.Flowable result, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(   result == KStream.theEmptyStream || result.isSingletonStream()  )  { 
				return   result;
			} else {
				return result.getHead().interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{ result, env, globals}));
			}
		}

		/// <summary>
		/// Applies the callable for X to the empty list Compound.nil. A caught rescue error leaves
		/// handled non-null and it is returned. Otherwise value goes through
		/// ContinueExpressionType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalExpressionType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable handled = null;
			try {			value	 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ReservedSymbols.ExpressionTypeSymbol, env.lookupVariable(ReservedSymbols.XSymbol)
			)
			.apply(Compound.nil, null, globals);	} catch (Zenletia.Kablok.Runtime.exceptions.UserThrownKablokException c){
				handled = this.HandleExpressionTypeError(c, env, globals);
			}

			result	 = handled;
			if(  result == null) {
				result = this.ContinueExpressionType(value, env, globals);
			}

			return result;
		}

		/// <summary>
		/// Returns cframe when exp equalp the quoted RescueErrorSymbol and the empty stream
		/// otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionRescueError(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
			if(   exp.equalp(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(ReservedSymbols.RescueErrorSymbol))  )  { 
				matched = cframe;
				return matched;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Entry point for every deferred step built in this class; the label chooses the case. For
		/// the flatmap cases, arg is the stream element. Each case reads state in the exact order
		/// the creating code stored it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(label){ 
				// Label 8 comes from apply for closureid 3 on the CallX path. Each element of the
				// matched stream holds a frame, which is adjoined to the closure's env through the
				// static InternalFunction.addjoinresult, and then the constant dispatch runs with
				// globals from state[0].
				case 8:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) arg.getHead());
						result	 = this.ConstantTypeBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,  (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
						break;
				// Labels 7, 6, 5 and 4 finish the constant, number, string and real filters. A
				// predicate answer other than Globals.FALSE yields the saved frame in state[0],
				// while FALSE yields the empty stream.
				case 7:
					if(   arg != Globals.FALSE  )  { 
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					} else {
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
						break;
				case 6:
					if(   arg != Globals.FALSE  )  { 
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					} else {
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
						break;
				case 5:
					if(   arg != Globals.FALSE  )  { 
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					} else {
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
						break;
				case 4:
					if(   arg != Globals.FALSE  )  { 
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					} else {
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
						break;
				// Runs the deferred FALSE branch of MatchBoolean, with state holding exp, frame,
				// env and globals.
				case 3:
					result	 = this.MatchFalse((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],  (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],  (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],  (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
						break;
				// Labels 2, 1 and 0 step the identifier, predicate and expression-type result
				// streams, with state {stream, env, globals}. The tail is forced inside try so
				// that a rescue error here is handled the same way as in the first call.
				case 2:
					{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tailResult = null;
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable handled = null;
					Zenletia.Kablok.Runtime.exceptions.UserThrownKablokException error;
					try {			tailResult	 = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]).tail()
					;		} catch (Zenletia.Kablok.Runtime.exceptions.UserThrownKablokException c){
						error = c;
						handled	 = this.HandleIdentifierTypeError(error, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],  (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					}

					// handled stays null only when tail() did not throw. The new tail is then
					// rewrapped by ContinueIdentifierType, which builds the next label-2 promise
					// if more elements remain.
					if(  handled == null) {
						handled = this.ContinueIdentifierType(tailResult, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],  (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					}

						result	 = handled;
						break;
					}
				// Does the same as label 2 for the predicate-type stream, with
				// HandlePredicateTypeError and ContinuePredicateType.
				case 1:
					{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tailResult = null;
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable handled = null;
					Zenletia.Kablok.Runtime.exceptions.UserThrownKablokException error;
					try {			tailResult	 = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]).tail()
					;		} catch (Zenletia.Kablok.Runtime.exceptions.UserThrownKablokException c){
						error = c;
						handled	 = this.HandlePredicateTypeError(error, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],  (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					}

					if(  handled == null) {
						handled = this.ContinuePredicateType(tailResult, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],  (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					}

						result	 = handled;
						break;
					}
				// Does the same as label 2 for the expression-type stream, with
				// HandleExpressionTypeError and ContinueExpressionType.
				case 0:
					{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tailResult = null;
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable handled = null;
					Zenletia.Kablok.Runtime.exceptions.UserThrownKablokException error;
					try {			tailResult	 = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]).tail()
					;		} catch (Zenletia.Kablok.Runtime.exceptions.UserThrownKablokException c){
						error = c;
						handled	 = this.HandleExpressionTypeError(error, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],  (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					}

					if(  handled == null) {
						handled = this.ContinueExpressionType(tailResult, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],  (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					}

						result	 = handled;
						break;
					}
			}
			return result;
		}

	/// <summary>
	/// Selects the code path in apply, and getcopy carries it to the copy.
	/// </summary>
	public int closureid = 0;

	/// <summary>
	/// Keeps only the id here, and passes env to the base class. The globals argument is not
	/// stored.
	/// </summary>
	public ExpressionTypeClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env){
		closureid = cid;
	}
	
	/// <summary>
	/// Matches args with the matcher for closureid and, on success, adjoins the head of the match
	/// result, which is the frame, to env and runs the body. When matching yields the empty stream,
	/// the outcome depends on exp. With CallXOperatorSymbol it returns the empty stream, with any
	/// other SymbolAtom it returns exp itself, and otherwise it throws OutOfTheLanguageException
	/// carrying exp.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Globals globals)  {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable retf = null, inter=null;
		switch(closureid){
			case 3:
				inter = this.MatchConstantTypeArgs(args, env, globals);
				if(  inter != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )  {
					// Only closureid 3 treats the CallX operator specially. The normal path uses
					// just the first frame, while the CallX path flatmaps every frame through
					// label 8. A constant predicate answering (TRUE, 5) therefore yields two
					// frames and runs the dispatch twice.
					if(  exp != ReservedSymbols.CallXOperatorSymbol)  {
						retf = this.ConstantTypeBody(env.adjoin(( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) inter.getHead()), globals);
					} else {
						retf = inter.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{ globals}));
					}
				}
								break;
			case 2:
				inter = this.MatchIdentifierArgs(args, env, globals);
				if(  inter != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )  {
					retf = this.IdentifierTypeBody(env.adjoin(( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) inter.getHead()), globals);
				}
								break;
			case 1:
				inter = this.MatchPredicateTypeArgs(args, env, globals);
				if(  inter != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )  {
					retf = this.PredicateTypeBody(env.adjoin(( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) inter.getHead()), globals);
				}
								break;
			case 0:
				inter = this.MatchExpressionTypeArgs(args, env, globals);
				if(  inter != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )  {
					retf = this.ExpressionTypeBody(env.adjoin(( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) inter.getHead()), globals);
				}
								break;
		}
		// inter is the empty stream only after a failed match. A successful match skips this block
		// and returns retf.
		if(  inter == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )  {
			if(  exp == ReservedSymbols.CallXOperatorSymbol)  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else if(  exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom )  {
				return exp;
			} else {
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
		}
		return retf;
	}

	/// <summary>
	/// Builds a new closure with the same closureid over the supplied env. Passing null for globals
	/// has no effect, because the constructor does not read that parameter.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){
		return new ExpressionTypeClosure(closureid, env, null);
	}
}

#pragma warning restore 162

#pragma warning restore 219

}
