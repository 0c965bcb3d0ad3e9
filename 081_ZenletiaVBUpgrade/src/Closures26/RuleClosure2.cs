/*
 * Two closure classes that the evaluator calls through apply, where each picks its body by the
 * closureid given at construction. Each body first matches the argument list against a fixed
 * shape: empty, one element or three elements. On a match it extends the closure's environment
 * with a frame of bindings and runs the body there; on a mismatch it returns an empty stream or a
 * symbol, or it throws. ConstraintClosure keeps binding lists, tables and flags in environment
 * variables, and RuleClosure2 resets list variables and evaluates expressions, with id 1 mapping a
 * fresh id-2 closure over its arguments. Continuations that RuleClosure2 creates with flatmap come
 * back through call, with a label and a saved state array.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Closures26
{
	/// <summary>
	/// Closure with four bodies, selected by closureid 0 to 3, that initialize, clear, extend and
	/// test binding-definition lists held in environment variables. A copy made by getcopy
	/// therefore acts on whatever environment it is given.
	/// </summary>
	[Serializable]
	public class ConstraintClosure : ClosureAtom
	{
		/// <summary>
		/// Applies the function bound to EmptySegmentSymbol to a one-element argument list holding
		/// DataControlBindingsDefinitions and inspects only its first solution. Any head other than
		/// FALSE yields FALSE, and a FALSE head yields TRUE.
		/// </summary>
		public Flowable NegateGoal(Environment env , Globals globals)
		{
			if (env.lookupVariable(WellKnownSymbols.EmptySegmentSymbol).apply(env.lookupVariable(WellKnownSymbols.DataControlBindingsDefinitionsSymbol).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) {
				return Globals.FALSE;
			}
			else {
				return Globals.TRUE;
			}
		}
		
		/// <summary>
		/// Matches an argument list of exactly three elements: (a b c) gives a frame with
		/// ControlNameSymbol bound to a, DataSourceSymbol to b and DataFieldSymbol to c. Any other
		/// length, including the empty list, gives the empty stream, which apply treats as no
		/// match.
		/// </summary>
		public Flowable BindTriple(Compound exp , Environment env , Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 3) {
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.ControlNameSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.DataSourceSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.DataFieldSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Records one control binding from the three values bound by BindTriple. The array name
		/// must be defined before the Null test reads it.
		/// </summary>
		public Flowable ExpandConstraints(Environment env , Globals globals)
		{
			// Wraps (ControlName DataSource DataField) as one segment and appends it as a single
			// element, so each call adds one triple rather than three loose entries. The
			// assignment's result is forced with forceAllSolutions, unlike the assignment returned
			// at the end.
			env.setVariable(WellKnownSymbols.DataControlBindingsDefinitionsSymbol, env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply(env.lookupVariable(WellKnownSymbols.DataControlBindingsDefinitionsSymbol).crossAppend(env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply(env.lookupVariable(WellKnownSymbols.ControlNameSymbol).crossCons(env.lookupVariable(WellKnownSymbols.DataSourceSymbol).crossCons(env.lookupVariable(WellKnownSymbols.DataFieldSymbol).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			// The control name itself is recorded in DataBoundControlNames whether or not an array
			// name is found.
			env.setVariable(WellKnownSymbols.DataBoundControlNamesSymbol, env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply(env.lookupVariable(WellKnownSymbols.DataBoundControlNamesSymbol).crossAppend(env.lookupVariable(WellKnownSymbols.ControlNameSymbol).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			env.defineVariable(WellKnownSymbols.ControlArrayNameSymbol, env.lookupVariable(WellKnownSymbols.GetControlArrayFromElementSymbol).apply(env.lookupVariable(WellKnownSymbols.ControlNameSymbol).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			// When Null answers anything but FALSE for the looked-up array name, TRUE is returned
			// and nothing more is added. Otherwise the array name is appended as well, so the list
			// gains both names.
			if (env.lookupVariable(WellKnownSymbols.NullSymbol).apply(env.lookupVariable(WellKnownSymbols.ControlArrayNameSymbol).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) {
				return Globals.TRUE;
			}
			else {
				return env.setVariable(WellKnownSymbols.DataBoundControlNamesSymbol, env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply(env.lookupVariable(WellKnownSymbols.DataBoundControlNamesSymbol).crossAppend(env.lookupVariable(WellKnownSymbols.ControlArrayNameSymbol).crossCons(Compound.nil)), null, globals));
			}
		}
		
		/// <summary>
		/// Resets only the definitions list to an empty segment and leaves the tables, info table
		/// and exception flag from InitializeState untouched.
		/// </summary>
		public Flowable ClearAssertions(Environment env , Globals globals)
		{
			return env.setVariable(WellKnownSymbols.DataControlBindingsDefinitionsSymbol, env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply(Compound.nil, null, globals));
		}
		
		/// <summary>
		/// Resets all four data-binding variables: two lists to empty segments, the info variable
		/// to a new value from the function bound to MakeHashEqualSymbol, and the exception flag to
		/// FALSE.
		/// </summary>
		public Flowable InitializeState(Environment env , Globals globals)
		{
			env.setVariable(WellKnownSymbols.DataBindingsDefinitionsSymbol, env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(WellKnownSymbols.DataBindingsTablesSymbol, env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(WellKnownSymbols.DataBindingsInfoSymbol, env.lookupVariable(WellKnownSymbols.MakeHashEqualSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
			return env.setVariable(WellKnownSymbols.DataBindingsExceptionSymbol, (Flowable) Globals.FALSE);
		}
		
		/// <summary>
		/// Chooses the body apply runs; it is fixed at construction and carried over by getcopy.
		/// </summary>
		public int closureid = 0;
		public ConstraintClosure(int cid, Environment env,Globals globals): base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Ids 0, 1 and 3 accept only an empty argument list, and id 2 needs exactly three
		/// elements. testvalue records the match: a frame on success, or the empty stream on
		/// failure.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable testvalue = null;
			bool verinst;
			switch(closureid)
			{
				case 3:
					verinst = (args != Compound.nil);
					if(!verinst)
					{
						// With no arguments there is nothing to bind, so the body runs in the
						// environment extended by the empty frame from PairFrame.nil.
						testvalue = PairFrame.nil;
						result = NegateGoal(env.adjoin((Frame)testvalue.getHead()), globals);
					}
					else
					{
						testvalue = KStream.theEmptyStream;
					}
					break;
				case 2:
					// Example: args (a b c) run ExpandConstraints with the three names visible,
					// while args (a b) leave the empty stream and fall through to the mismatch
					// handling below.
					testvalue = BindTriple(args, env, globals);
					verinst = (testvalue == KStream.theEmptyStream);
					if(!verinst)
					{
						result = ExpandConstraints(env.adjoin((Frame)testvalue.getHead()), globals);	
					}
					break;
				case 1:
					verinst = (args != Compound.nil);
					if(!verinst)
					{
						testvalue = PairFrame.nil;
						result = ClearAssertions(env.adjoin((Frame)testvalue.getHead()), globals);
					}
					else
					{
						testvalue = KStream.theEmptyStream;
					}
					break;
				case 0:
					verinst = (args != Compound.nil);
					if(!verinst)
					{
						testvalue = PairFrame.nil;
						result = InitializeState(env.adjoin((Frame) testvalue.getHead()), globals);
					}
					else
					{
						testvalue =KStream.theEmptyStream;
					}
					break;
			}
			// Reached only when testvalue is the empty stream. If exp equals CallXOperatorSymbol
			// the caller gets an empty stream, any other symbol is returned as is, and any
			// non-symbol, including a null exp, raises OutOfTheLanguageException.
			verinst = (testvalue != KStream.theEmptyStream);
			if(!verinst)
			{
					verinst = (exp != WellKnownSymbols.CallXOperatorSymbol);
					if(!verinst)
					{
						result = KStream.theEmptyStream;
					}
					else
					{
						verinst = !(exp is SymbolAtom);
						if(!verinst)
						{
							result = exp;
						}
						else
						{
							throw new OutOfTheLanguageException(exp);
						}
					}
			}
			return result;
		}
		
		/// <summary>
		/// Makes a closure with the same id bound to the given environment; null globals has no
		/// effect because the constructor does not keep that argument.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ConstraintClosure(closureid, env, null);
		}
	}
	
	/// <summary>
	/// Closure with four bodies: 3 resets six list variables, and 2 evaluates one expression
	/// depth-first. Body 1 checks an expression, splits it into functor and rest, then applies the
	/// evaluated functor to the evaluated rest. Body 0 evaluates one expression in the optimized
	/// environment.
	/// </summary>
	[Serializable]
	public class RuleClosure2 : ClosureAtom
	{
		/// <summary>
		/// Each variable is reset to an empty segment; the first five results are forced, and the
		/// last assignment is returned.
		/// </summary>
		public Flowable InitializeDatabase(Environment env , Globals globals)
		{
			env.setVariable(WellKnownSymbols.InitializeComponentCreationStatementsSymbol, env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(WellKnownSymbols.WfcInitformCodeSymbol, env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(WellKnownSymbols.WfcInitformAddonsSymbol, env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(WellKnownSymbols.WfcInitformAddonsTmpSymbol, env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(WellKnownSymbols.DeclarationsFromComponentsSymbol, env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
			return env.setVariable(WellKnownSymbols.DataBindingsDefinitionsSymbol, env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply(Compound.nil, null, globals));
		}
		
		/// <summary>
		/// Accepts exactly one argument because the test rejects the empty list and any list with a
		/// non-empty cdr. (e) goes on to matching, while () and (e f) yield the empty stream.
		/// </summary>
		public Flowable BuildRuleFrame(Compound exp , Environment env , Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return MatchAndFlatten(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Runs the check, then flatmaps each resulting frame into call label 0 with exp, env and
		/// globals saved in state. The saved exp is the argument as given, not the form returned by
		/// wfeCheckExpression.
		/// </summary>
		public Flowable MatchAndFlatten(Sexp exp , Frame cframe , Environment env , Globals globals)
		{
			Flowable newCFrames = null;
			newCFrames = CheckExpression(exp, cframe, env, globals);
			Flowable property = newCFrames;RuleClosure2 t0 = this;int id = 0;object[] state = new object[]{exp, env, globals};
			return property.flatmap(new GenericInternalFunction(t0,id,state));
		}
		
		/// <summary>
		/// Continuation for label 0: adds OriginalStructureSymbol bound to the unchecked expression
		/// to the frame that the check produced.
		/// </summary>
		public Flowable BindGoal(Sexp exp , Frame cframe , Environment env , Globals globals)
		{
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.OriginalStructureSymbol, exp));
			return cframe;
		}
		
		/// <summary>
		/// A null from wfeCheckExpression means rejection. Otherwise its result, cast to Compound,
		/// replaces exp and is split by BindHead.
		/// </summary>
		public Flowable CheckExpression(Sexp exp , Frame cframe , Environment env , Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
				return BindHead((Compound) exp, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Example: (f a b) binds FunctorSymbol to f and passes (a b) on, while an empty compound
		/// has no head and gives the empty stream.
		/// </summary>
		public Flowable BindHead(Compound exp , Frame cframe , Environment env , Globals globals)
		{
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.FunctorSymbol, exp.car));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// RestSymbol is bound to a segment running from exp to the end of the list, so for (a b)
		/// the rest holds a and b as a segment.
		/// </summary>
		public Flowable BindSegment(Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(WellKnownSymbols.RestSymbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// First maps a new id-2 closure over the rest, which applies EvalDepthFirst to each
		/// element. It then evaluates the functor with Eval in the optimized environment and
		/// applies that value to the evaluated rest. NewRest must be defined before the Result step
		/// reads it.
		/// </summary>
		public Flowable ProveQuery(Environment env , Globals globals)
		{
			env.defineVariable(WellKnownSymbols.NewRestSymbol, env.lookupVariable(WellKnownSymbols.MapSegmentSymbol).apply(new RuleClosure2(2, env,globals).crossCons(env.lookupVariable(WellKnownSymbols.RestSymbol).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			env.defineVariable(WellKnownSymbols.ResultSymbol, env.lookupVariable(WellKnownSymbols.EvalSymbol).apply(env.lookupVariable(WellKnownSymbols.FunctorSymbol).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(WellKnownSymbols.NewRestSymbol).crossAppend(Compound.nil), null, globals)).forceAllSolutions();
			return env.lookupVariable(WellKnownSymbols.ResultSymbol);
		}
		
		/// <summary>
		/// For (e) this binds XSymbol to e; anything else gives the empty stream.
		/// </summary>
		public Flowable BindSoleArg(Compound exp , Environment env , Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.XSymbol, exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Returns the depth-first evaluation of X without storing it; ProveQuery maps this id-2
		/// body over the rest.
		/// </summary>
		public Flowable RunQuery(Environment env , Globals globals)
		{
			return env.lookupVariable(WellKnownSymbols.EvalDepthFirstSymbol).apply(env.lookupVariable(WellKnownSymbols.XSymbol).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Same one-element test as BindSoleArg, serving closure id 0 where BindSoleArg serves id
		/// 2.
		/// </summary>
		public Flowable BindFirstArg(Compound exp , Environment env , Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.XSymbol, exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Unlike RunQuery, this evaluates X with Eval in the optimized environment and stores the
		/// value in ResultSymbol before returning it.
		/// </summary>
		public Flowable OptimizeQuery(Environment env , Globals globals)
		{
			env.defineVariable(WellKnownSymbols.ResultSymbol, env.lookupVariable(WellKnownSymbols.EvalSymbol).apply(env.lookupVariable(WellKnownSymbols.XSymbol).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			return env.lookupVariable(WellKnownSymbols.ResultSymbol);
		}
		
		/// <summary>
		/// Receives flatmap continuations, with arg as the frame passed along. Label 0 comes from
		/// MatchAndFlatten with state {exp, env, globals}, and label 1 comes from apply id 1 with
		/// state {globals}.
		/// </summary>
		public override Flowable call(int label, Object[] state,Sexp arg)
		{
			Flowable returnValue = null;
			switch(label)
			{
				case 1:
					// The extended environment passes through the static
					// InternalFunction.addjoinresult slot, which all closures share, and is read
					// straight away.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					returnValue = ProveQuery(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 0:
					returnValue = BindGoal((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return returnValue;
		}
		
		public int closureid = 0;
		public RuleClosure2(int cid, Environment env,Globals globals): base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable testvalue = null;
			bool verinst;
			switch(closureid)
			{
				case 2:
					testvalue = BindSoleArg(args, env, globals);
					verinst = (testvalue == KStream.theEmptyStream);
					if(!verinst)
					{
						result = RunQuery(env.adjoin((Frame)testvalue.getHead()), globals);	
					}
					break;
				case 3:
					verinst = (args != Compound.nil);
					if(!verinst)
					{
						testvalue = PairFrame.nil;
						result = InitializeDatabase(env.adjoin((Frame)testvalue.getHead()), globals);
					}
					else
					{
						testvalue = KStream.theEmptyStream;
					}
					break;
				case 1:
					// For id 1, exp chooses the path: unless it is CallXOperatorSymbol, only the
					// head frame is proved directly. With CallXOperatorSymbol, each matched frame
					// goes through flatmap into call label 1.
					testvalue = BuildRuleFrame(args, env, globals);
					verinst = (testvalue == KStream.theEmptyStream);
					if(!verinst)
					{
						verinst = (exp == WellKnownSymbols.CallXOperatorSymbol);
						if(!verinst)
						{
							result = ProveQuery(env.adjoin((Frame)testvalue.getHead()), globals);
						}
						else
						{
							Flowable property = testvalue;RuleClosure2 t0 = this;int id = 1;object[] state = new object[]{globals};
							result = property.flatmap(new GenericInternalFunction(t0,id,state));
						}
					}
					break;
				case 0:
					testvalue = BindFirstArg(args, env, globals);
					verinst = (testvalue == KStream.theEmptyStream);
					if(!verinst)
					{
						result = OptimizeQuery(env.adjoin((Frame)testvalue.getHead()), globals);	
					}
					break;
			}
			// Same mismatch handling as ConstraintClosure: CallXOperatorSymbol gives an empty
			// stream, other symbols are returned, and non-symbols throw.
			verinst = (testvalue != KStream.theEmptyStream);
			if(!verinst)
			{
					verinst = (exp != WellKnownSymbols.CallXOperatorSymbol);
					if(!verinst)
					{
						result = KStream.theEmptyStream;
					}
					else
					{
						verinst = !(exp is SymbolAtom);
						if(!verinst)
						{
							result = exp;
						}
						else
						{
							throw new OutOfTheLanguageException(exp);
						}
					}
			}
			return result;
		}
		
		/// <summary>
		/// Keeps closureid and rebinds to the given environment; the constructor does not use
		/// globals.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure2(closureid, env, null);
		}
	}
}
