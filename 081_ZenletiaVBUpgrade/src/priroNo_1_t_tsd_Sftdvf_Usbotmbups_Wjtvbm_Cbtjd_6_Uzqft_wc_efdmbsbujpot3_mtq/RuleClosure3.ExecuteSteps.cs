/*
 * Matches argument lists against fixed shapes and runs fixed sequences of calls against a shared
 * Environment. The binding helpers check how many elements a list has, and sometimes whether it
 * opens with the functor m82466. On a match they return a Frame of bindings; otherwise they return
 * KStream.theEmptyStream. ExecuteStep reads the value bound to z183321, matches it through
 * MatchFunctorArguments and BindPair, adjoins the resulting frame to env, and then updates
 * z183019. InitializeEnvironment and SelectBranch make their calls through functions looked up in
 * env, so each step sees the variables that earlier steps set or defined.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq
{
	public partial class RuleClosure3 : ClosureAtom
	{
		/// <summary>
		/// Matches only a list with exactly two elements, adding m83322 for the first and z183323
		/// for the second onto cframe. For example, (a b) yields m83322=a and z183323=b, while a
		/// list of one or three elements yields the empty stream. BindPair has the same body.
		/// </summary>
		public Flowable ExtendWithPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				// Each addBinding result is assigned back to cframe, and that final value is what
				// is returned.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m83322, (Flowable)exp.car));
				// Advances to the second element so that the next car reads it.
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z183323, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Runs a fixed series of statements against env. Each statement's result is passed to
		/// forceAllSolutions before the next statement starts, so later lookups see the variables
		/// that earlier steps set or defined.
		/// </summary>
		public Flowable InitializeEnvironment(Environment env, Globals globals)
		{
			// z183301, m83302 and z183303 are set here and set again at the end of the method, to
			// EmptyString, FALSE and FALSE.
			env.setVariable(SymbolCatalog.z183301, env.lookupVariable(SymbolCatalog.z182883)).forceAllSolutions();
			env.setVariable(SymbolCatalog.m83302, (Flowable)Globals.TRUE).forceAllSolutions();
			env.setVariable(SymbolCatalog.z183303, (Flowable)Globals.TRUE).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.m83304, env.lookupVariable(SymbolCatalog.z182367).apply((Compound)Compound.nil, null, globals))).forceAllSolutions();
			// The argument list has five items: the m83306 function, the m82378 result, m83304's
			// value and two nils. The three-item list (z182379, DotSeparator, z182883) handed to
			// m82378 is a construction that recurs throughout this class.
			MUtils.the_sexecuting(SymbolCatalog.z183305, env.lookupVariable(SymbolCatalog.z182455)).apply(MUtils.the_sexecuting(SymbolCatalog.m83306, env.lookupVariable(SymbolCatalog.z182455)).crossCons(env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(((Sexp)KnownSymbols.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.z182883).crossCons((Flowable)Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m83304).crossCons(((Sexp)Compound.nil).crossCons(((Sexp)Compound.nil).crossCons((Flowable)Compound.nil))))), null, globals).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.z182469, env.lookupVariable(SymbolCatalog.m82470).apply(env.lookupVariable(SymbolCatalog.z182241).apply(new RuleClosure3(3, env, globals).crossCons(env.lookupVariable(SymbolCatalog.z182391).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();
			// Reads z182469, which the previous statement defined from a call that used a
			// RuleClosure3 built with 3; this call pairs it with a fresh RuleClosure3 built with
			// 4.
			env.lookupVariable(SymbolCatalog.z182241).apply(new RuleClosure3(4, env, globals).crossCons(env.lookupVariable(SymbolCatalog.z182469).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
			// The third argument depends on a test. If calling m83316 with (z182379) gives a head
			// that is the Globals.FALSE object, m82360's value is used; otherwise the result of
			// calling m82574 with no arguments is used. The comparison is by reference, so only
			// that exact object counts as false.
			MUtils.the_sexecuting(SymbolCatalog.z182529, env.lookupVariable(SymbolCatalog.m82530)).apply(env.lookupVariable(SymbolCatalog.z182883).crossCons(env.lookupVariable(SymbolCatalog.z182531).apply(env.lookupVariable(SymbolCatalog.z182469).crossAppend((Flowable)Compound.nil), null, globals).crossCons((((object)MUtils.the_sexecuting(SymbolCatalog.m83316, env.lookupVariable(SymbolCatalog.m82530)).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons((Flowable)Compound.nil), null, globals).getHead()) == ((object)Globals.FALSE) ? env.lookupVariable(SymbolCatalog.m82360) : env.lookupVariable(SymbolCatalog.m82574).apply((Compound)Compound.nil, null, globals)).crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
			// Passes m82360, z182883 and the m82378 result built from (m82428, DotSeparator,
			// z182379) to m82432.
			env.lookupVariable(SymbolCatalog.m82432).apply(env.lookupVariable(SymbolCatalog.m82360).crossCons(env.lookupVariable(SymbolCatalog.z182883).crossCons(env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.m82428).crossCons(((Sexp)KnownSymbols.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.z182379).crossCons((Flowable)Compound.nil))), null, globals).crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
			(((object)env.lookupVariable(SymbolCatalog.z182603).getHead()) == ((object)Globals.FALSE) ? Compound.nil : SelectBranch(env, globals)).forceAllSolutions();
			// Resets z183019 to the result of calling ResultKey with no arguments; ExecuteStep
			// later feeds z183019 back into the same function.
			env.setVariable(SymbolCatalog.z183019, env.lookupVariable(SymbolCatalog.ResultKey).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
			// Pairs a RuleClosure3 built with 5 with the result of applying z183039 to the list
			// obtained from z182391 through crossAppend.
			env.lookupVariable(SymbolCatalog.z182241).apply(new RuleClosure3(5, env, globals).crossCons(env.lookupVariable(SymbolCatalog.z183039).apply(env.lookupVariable(SymbolCatalog.z182391).crossAppend((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
			// Stores the negation of a test. If z182397 applied to (z183019) gives a head other
			// than FALSE, m83018 becomes FALSE; if it gives FALSE, m83018 becomes TRUE.
			env.setVariable(SymbolCatalog.m83018, env.lookupVariable(SymbolCatalog.z182397).apply(env.lookupVariable(SymbolCatalog.z183019).crossCons((Flowable)Compound.nil), null, globals).getHead() != (Object)Globals.FALSE ? Globals.FALSE : Globals.TRUE).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.m83328).apply(env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(((Sexp)KnownSymbols.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.z182883).crossCons((Flowable)Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m83018).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
			// z183329's new value is computed from z182883 and z183329's own previous value.
			env.setVariable(SymbolCatalog.z183329, env.lookupVariable(SymbolCatalog.z182465).apply(env.lookupVariable(SymbolCatalog.z182883).crossCons(env.lookupVariable(SymbolCatalog.z183329).crossCons((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
			env.setVariable(SymbolCatalog.z183301, KnownSymbols.EmptyString).forceAllSolutions();
			env.setVariable(SymbolCatalog.m83302, (Flowable)Globals.FALSE).forceAllSolutions();
			// The result of the last setVariable is returned without being forced.
			return env.setVariable(SymbolCatalog.z183303, (Flowable)Globals.FALSE);
		}
		/// <summary>
		/// Matches only a one-element list, meaning it is non-nil and its cdr is nil, and binds
		/// that element to z183321 in a fresh frame. For example, (x) matches, while () and (x y)
		/// give the empty stream.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((!(((Object)exp) == ((Object)Compound.nil)) && (((Object)exp.cdr) == ((Object)Compound.nil))))
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.z183321, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
		public Flowable Execute(Environment env, Globals globals)
		{
			return ExecuteStep(env, globals);
		}
		/// <summary>
		/// Reads the head of z183321 and checks it through MatchFunctorArguments, starting from an
		/// empty frame.
		/// </summary>
		public Flowable ExecuteStep(Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable(SymbolCatalog.z183321).getHead();
			Flowable match;
			Frame frame = PairFrame.nil;
			if (!((match = MatchFunctorArguments(expression, frame, env, globals)) == KStream.theEmptyStream))
			{
				// The head of the match stream is the frame holding m83322 and z183323; adjoining
				// it lets the following lookups of m83322 resolve.
				env = env.adjoin((Frame)(((object)match.getHead())));
				// Calls the ResultKey function on z183019's value joined by crossAppend with the
				// one-element list (m83322), and stores the result back in z183019.
				return env.setVariable(SymbolCatalog.z183019, env.lookupVariable(SymbolCatalog.ResultKey).apply(env.lookupVariable(SymbolCatalog.z183019).crossAppend(env.lookupVariable(SymbolCatalog.m83322).crossCons((Flowable)Compound.nil)), null, globals));
			}
			else
			{
				// When nothing matches, this returns Compound.nil rather than
				// KStream.theEmptyStream, which the binding helpers use.
				return Compound.nil;
			}
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp does not fit functor m82466. Otherwise
		/// the checked compound's cdr, which is everything after its first element, goes to
		/// BindPair.
		/// </summary>
		public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m82466)) != null)
			{
				return BindPair(((Compound)(exp)).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches only a two-element list, binding m83322 to the first element and z183323 to the
		/// second.
		/// </summary>
		public Flowable BindPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m83322, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z183323, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Runs only when z182603's head is not FALSE at that point in InitializeEnvironment. It
		/// first applies m82552 to the m82378 result, m82596 and TRUE. It then calls z182425
		/// through one of two branches.
		/// </summary>
		public Flowable SelectBranch(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.m82552).apply(env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(((Sexp)KnownSymbols.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.z182883).crossCons((Flowable)Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m82596).crossCons(((Sexp)Globals.TRUE).crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
			Flowable condition;
			// Inverts the test. If z182381 applied to (z182597, EmptyString) gives a non-FALSE
			// head, condition becomes FALSE; otherwise condition becomes TRUE.
			if ((((object)env.lookupVariable(SymbolCatalog.z182381).apply(env.lookupVariable(SymbolCatalog.z182597).crossCons(((Sexp)KnownSymbols.EmptyString).crossCons((Flowable)Compound.nil)), null, globals).getHead()) != ((object)Globals.FALSE)))
			{
				Flowable falseValue = Globals.FALSE;
				condition = falseValue;
			}
			else
				condition = Globals.TRUE;
			// Both branches call z182425 with the same first argument and set m83304 while
			// building the arguments, so that assignment happens before z182425 runs. With
			// condition FALSE the built lists use z182379; with condition TRUE they use z182597.
			return ((object)condition.getHead()) == ((object)Globals.FALSE) ? env.lookupVariable(SymbolCatalog.z182425).apply(env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(((Sexp)KnownSymbols.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.z182883).crossCons((Flowable)Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m82426).apply(env.setVariable(SymbolCatalog.m83304, env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(((Sexp)KnownSymbols.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.z182883).crossCons((Flowable)Compound.nil))), null, globals)).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182427).crossCons(env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.m82428).crossCons(((Sexp)KnownSymbols.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.z182379).crossCons(((Sexp)KnownSymbols.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.z182883).crossCons((Flowable)Compound.nil))))), null, globals).crossCons((Flowable)Compound.nil)))), null, globals) : env.lookupVariable(SymbolCatalog.z182425).apply(env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(((Sexp)KnownSymbols.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.z182883).crossCons((Flowable)Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m82426).apply(env.setVariable(SymbolCatalog.m83304, env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.z182597).crossCons(((Sexp)KnownSymbols.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.z182883).crossCons((Flowable)Compound.nil))), null, globals)).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182427).crossCons(env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.z182597).crossCons(((Sexp)KnownSymbols.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.z182883).crossCons((Flowable)Compound.nil))), null, globals).crossCons((Flowable)Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Matches only a one-element list, then checks that element against functor m82466 through
		/// MatchFunctorForm.
		/// </summary>
		public Flowable EvaluateSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((!(((Object)exp) == ((Object)Compound.nil)) && (((Object)exp.cdr) == ((Object)Compound.nil))))
			{
				return MatchFunctorForm(exp.car, frame, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m82466)) != null)
			{
				return BindSingleOperand(((Compound)(exp)).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two elements but binds only the first one, to m82524. For example, (p
		/// q) yields m82524=p, and q is only counted.
		/// </summary>
		public Flowable BindSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m82524, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Applies the z182523 function to two arguments. The first is the m82378 result for
		/// (z182379, DotSeparator, z182883, DotSeparator, m82524), which holds two separators. The
		/// second is m82524's value.
		/// </summary>
		public Flowable ApplyOperator(Environment env, Globals globals)
		{
			return MUtils.the_sexecuting(SymbolCatalog.z182523, env.lookupVariable(SymbolCatalog.z182455)).apply(env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(((Sexp)KnownSymbols.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.z182883).crossCons(((Sexp)KnownSymbols.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.m82524).crossCons((Flowable)Compound.nil))))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m82524).crossCons((Flowable)Compound.nil)), null, globals);
		}
		/// <summary>
		/// Matches only a one-element list and binds its element to m82236.
		/// </summary>
		public Flowable BindSingleValue(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((!(((Object)exp) == ((Object)Compound.nil)) && (((Object)exp.cdr) == ((Object)Compound.nil))))
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.m82236, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Looks up the m83308 function from m82236's value and calls it with the single argument
		/// z182883.
		/// </summary>
		public Flowable ApplyToValue(Environment env, Globals globals)
		{
			return MUtils.the_sexecuting(SymbolCatalog.m83308, env.lookupVariable(SymbolCatalog.m82236)).apply(env.lookupVariable(SymbolCatalog.z182883).crossCons((Flowable)Compound.nil), null, globals);
		}
		/// <summary>
		/// For a non-empty list, binds the first element and continues through ContinueRepeat. The
		/// list's tail, env and globals go into a GenericInternalFunction on this closure with
		/// index 23, which flatmap applies to each result. An empty list gives the empty stream.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((!(((Object)exp) == ((Object)Compound.nil))))
			{
				Flowable results = ContinueRepeat(BindMatchedSexp(exp.car, frame, env, globals), env, globals);
				RuleClosure3 closure = this;
				int callIndex = 23;
				object[] arguments = new object[3];
				arguments[0] = exp.cdr;
				arguments[1] = env;
				arguments[2] = globals;
				return results.flatmap(new GenericInternalFunction(closure, callIndex, arguments));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes exp as both of BindSegmentFrame's first two arguments.
		/// </summary>
		public Flowable ProcessForms(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}
	}
}
