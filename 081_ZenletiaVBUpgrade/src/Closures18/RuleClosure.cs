/*
 * Implements five related rewrite rules in one closure class, and closureid chooses which rule
 * apply runs. Each rule first breaks its argument list into a frame of named bindings. It then
 * extends the captured environment with that frame and builds or computes a result from the
 * looked-up values. Searches that can yield several frames are chains of flatmap and interleave
 * over streams. Each continuation re-enters the object through call with a numeric label and a
 * state array. When the breakdown fails, apply's fallback depends on the kind of expression it was
 * given.
 */
using System;

namespace Zenletia.VBUpgrade.Closures18
{
	/// <summary>
	/// Holds a closure id plus the environment passed to the base constructor. The same class
	/// serves every rule, and closure 3 produces a closure 4 over an extended environment.
	/// </summary>
	[Serializable]
	public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the rule apply runs, and the switch there handles 0 through 4. Any other value
		/// matches no case, so bindings stays null. Null is not theEmptyStream, so the failure path
		/// is skipped and apply returns null.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not kept, so a caller such as getcopy that passes null loses
		/// nothing. Only the id and the environment given to the base constructor persist.
		/// </summary>
		public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Resumes a suspended step of a pattern search. Each label pairs with one
		/// GenericInternalFunction or GenericPromise created below, and the state array is read in
		/// exactly the order its creator filled it, so a change on either side must be mirrored on
		/// the other. For labels 0, 2, 4, 6 and 7, arg is cast to the Frame being mapped, and for
		/// label 8 its head is. Promise labels 1, 3 and 5 ignore arg and restart from a frame saved
		/// in state.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  call(int label,  object[] state,  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  arg)
		{
			// Stays null when the label matches no case below, so an unknown label yields null
			// rather than an exception.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(label)
			{
				// Set up by apply for closure 2 when the expression is CallXOperator. Each binding
				// frame from the stream extends the closure's environment and becomes one main
				// expression, so every match contributes a result instead of only the first.
				case  8 : 
				{
					Zenletia.Kablok.Runtime.evaluator.Globals globals = (Zenletia.Kablok.Runtime.evaluator.Globals) state[0];
					
					// The extended environment is stored in a static field of InternalFunction
					// before it is used, so the value is shared across all instances until the
					// next assignment.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					
					result = BuildMainExpression(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, globals);
					return result;
				}
				
				// Continuation from EvaluateSequence: state holds the list after the keyword, the
				// environment and globals. arg is the frame in which the keyword and Functor were
				// matched, and BindHead goes on to bind Ref and Args.
				case  7 : 
				{
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0];
					Zenletia.Kablok.Runtime.evaluator.environments.Environment env = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1];
					Zenletia.Kablok.Runtime.evaluator.Globals globals = (Zenletia.Kablok.Runtime.evaluator.Globals) state[2];
					
					result = BindHead(exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, env, globals);
					return result;
				}
				
				// Continuation from EvaluateFirst: state holds the keyword expression itself,
				// which BindExpression records as Functor in each frame the keyword match
				// produced.
				case  6 : 
				{
					Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0];
					Zenletia.Kablok.Runtime.evaluator.environments.Environment env = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1];
					Zenletia.Kablok.Runtime.evaluator.Globals globals = (Zenletia.Kablok.Runtime.evaluator.Globals) state[2];
					
					result = BindExpression(exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, env, globals);
					return result;
				}
				
				// Promise from InterleaveEvaluation that gives the second alternative for the
				// first element. It reuses the frame saved before the CallKeyword test, so a
				// FuncallKeyword match starts from the same bindings rather than from a frame the
				// first alternative produced.
				case  5 : 
				{
					Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0];
					Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1];
					Zenletia.Kablok.Runtime.evaluator.environments.Environment env = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2];
					Zenletia.Kablok.Runtime.evaluator.Globals globals = (Zenletia.Kablok.Runtime.evaluator.Globals) state[3];
					
					result = MatchSymbolLiteral(exp, cframe, env, globals);
					return result;
				}
				
				// Continuation from BindRuleArgs: state holds the Epair arguments after the
				// fourth. BindSingleRule requires exactly one more, and searches it with the frame
				// produced by the Bag match.
				case  4 : 
				{
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0];
					Zenletia.Kablok.Runtime.evaluator.environments.Environment env = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1];
					Zenletia.Kablok.Runtime.evaluator.Globals globals = (Zenletia.Kablok.Runtime.evaluator.Globals) state[2];
					
					result = BindSingleRule(exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, env, globals);
					return result;
				}
				
				// Promise from ExpandSegmentFrom after a match at state[0]. It resumes the scan
				// one element further with the frame from before S3 was bound, so the next match
				// gets its own S3 segment.
				case  3 : 
				{
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound current = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0];
					// Taking cdr here skips the element that already matched. Without it the same
					// position would be tried again and repeat the same solution.
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) current.cdr;
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1];
					Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2];
					Zenletia.Kablok.Runtime.evaluator.environments.Environment env = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3];
					Zenletia.Kablok.Runtime.evaluator.Globals globals = (Zenletia.Kablok.Runtime.evaluator.Globals) state[4];
					
					result = ExpandSegmentFrom(exp, iseg, cframe, env, globals);
					return result;
				}
				
				// Continuation from EvaluateRest: arg is the frame produced by the two-argument
				// Epair match, and state holds the elements after it, which are bound as S4.
				case  2 : 
				{
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0];
					Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg;
					Zenletia.Kablok.Runtime.evaluator.environments.Environment env = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1];
					Zenletia.Kablok.Runtime.evaluator.Globals globals = (Zenletia.Kablok.Runtime.evaluator.Globals) state[2];
					
					result = BindNextSegment(exp, cframe, env, globals);
					return result;
				}
				
				// Promise from CollectSegmentRest, the counterpart of label 3 for the Bag search.
				// It resumes one element past the last match, using the frame saved before S1 was
				// bound.
				case  1 : 
				{
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound current = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0];
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) current.cdr;
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1];
					Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2];
					Zenletia.Kablok.Runtime.evaluator.environments.Environment env = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3];
					Zenletia.Kablok.Runtime.evaluator.Globals globals = (Zenletia.Kablok.Runtime.evaluator.Globals) state[4];
					
					result = CollectSegmentRest(exp, iseg, cframe, env, globals);
					return result;
				}
				
				// Continuation from EvaluateTailRule: arg is the frame produced by the Bag match,
				// and the elements after it are bound as S2.
				case  0 : 
				{
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0];
					Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg;
					Zenletia.Kablok.Runtime.evaluator.environments.Environment env = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1];
					Zenletia.Kablok.Runtime.evaluator.Globals globals = (Zenletia.Kablok.Runtime.evaluator.Globals) state[2];
					
					result = BindNextFrame(exp, cframe, env, globals);
					return result;
				}
				
			}
			
			return result;
		}
		
		/// <summary>
		/// Runs the rule chosen by closureid on an argument list. Each case breaks args into a
		/// frame or returns theEmptyStream. On success the environment is extended with the first
		/// frame, and the rule body builds the result. The exp parameter is consulted only by
		/// closure 2 and by the failure path, which returns an empty stream, returns exp unchanged,
		/// or throws.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  args,  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  exp,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
			
			switch(closureid)
			{
				// Closure 4 takes one argument, bound as Expression, then runs the full rule body,
				// which may rename the member and emit interface declarations.
				case 4 : 
					bindings = BindSingleArg(args, env, globals);
					if (bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = RunRuleBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
					}
					break;
				
				case 3 : 
					bindings = BindThreeParts(args, env, globals);
					if (bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = DeriveClosure4(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
					}
					break;
				
				// Closure 2 takes an abstract class and a call form; matching the call form
				// produces a stream of frames rather than a single frame.
				case 2 : 
					bindings = BindSingleInput(args, env, globals);
					if (bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Unless exp is CallXOperator, only the first frame is used. With
						// CallXOperator every frame is mapped through label 8.
						if (exp != MappingSymbols.CallXOperator)
						{
							result = BuildMainExpression(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
						}
						else
						{
							// Each frame of bindings is passed to call with label 8 together with
							// globals, so the result holds one built expression per frame.
							result = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{globals}));
						}
					}
					break;
				
				// Closure 1 takes an abstract class and a result expression, which
				// BuildSecondaryExpression combines.
				case 1 : 
					bindings = BindTwoArgs(args, env, globals);
					if (bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = BuildSecondaryExpression(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
					}
					break;
				
				// Closure 0 takes an abstract class, an implementing class and a method name. Its
				// result is TRUE or FALSE from a search of the interfaces manager's tables.
				case 0 : 
					bindings = BindTripleInput(args, env, globals);
					if (bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = RunCheckedRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
					}
					break;
				
			}
			
			// Reached with a real failure only when the chosen binder returned theEmptyStream. A
			// null bindings from an unknown id does not enter here.
			if (bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == MappingSymbols.CallXOperator)
				{
					// Under CallXOperator a failed match means no solutions, so an empty stream is
					// returned instead of an error.
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					 //Procedure application failure => return the expression
					result = exp;
				}
				else
				{
					// Any other exp, such as a compound form, cannot be handled here, and the
					// failure is raised as OutOfTheLanguageException carrying exp.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Rebinds the same rule to another environment. Passing null globals is harmless because
		/// the constructor does not keep them.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom  getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env)
		{
			return new RuleClosure(closureid, env, null);
		}
		
		/// <summary>
		/// Breaks a list of exactly three elements into ClassName, InterfaceName and MemberName on
		/// a fresh frame, and any other length yields theEmptyStream. The returned frame is the
		/// value that apply tests against theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindThreeParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if ((exp.Length() == 3))
			{
				// Each car is cast to Sexp and bound as it stands, with no evaluation. The later
				// lookups in closure 4's body read these raw elements.
				result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.ClassName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				
				result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.InterfaceName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				
				result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.MemberName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				
				return result;
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Closure 3 hands back closure 4 over the environment that holds its three bindings.
		/// Closure 4's body can then look up ClassName, InterfaceName and MemberName without
		/// receiving them again.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  DeriveClosure4(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return new RuleClosure(4, env, globals);
		}
		
		/// <summary>
		/// Accepts exactly one argument and binds it as Expression. Zero arguments, or two or more,
		/// give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// Reads as: exp is non-empty and has no second element. For (e), Expression is e; for
			// () or (e f) the test fails.
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car));
				
				return result;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body of closure 4, run in an environment holding ClassName, InterfaceName, MemberName
		/// and Expression. It defines ExpWithArgs as FALSE, defines FromUser, and defines
		/// TempMemberName as a copy of MemberName. When Expression is an AmpCall form and
		/// IsPropertyToSub accepts it, AssignResult sets ExpWithArgs to TRUE and renames
		/// TempMemberName. ExpInterDecls is defined next using that name. The order matters because
		/// the declarations and the returned options must see the final TempMemberName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  RunRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MappingSymbols.ExpWithArgs, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).forceAllSolutions();
			
			// lenv is the same environment under another name, so FromUser is defined in env like
			// the other variables.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment lenv = env;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom var = MappingSymbols.FromUser;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value_ = null;
			
			// FromUser is FALSE when IsToActivexVerifyingInterface returns anything but FALSE, and
			// TRUE otherwise. Its input is AmpId of the string made by joining the right side of
			// InterfaceName, NameSeparator and MemberName.
			if ((env.lookupVariable(MappingSymbols.IsToActivexVerifyingInterface).apply(env.lookupVariable(MappingSymbols.AmpId).apply(env.lookupVariable(MappingSymbols.StringAppend).apply(env.lookupVariable(MappingSymbols.GetRightSide).apply(env.lookupVariable(MappingSymbols.InterfaceName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomTable.NameSeparator).crossCons(env.lookupVariable(MappingSymbols.MemberName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			value_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			else
			value_ = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) lenv.defineVariable(var, value_)).forceAllSolutions();
			
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MappingSymbols.TempMemberName, env.lookupVariable(MappingSymbols.MemberName))).forceAllSolutions();
			
			((((TestMatchAny(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE: Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MappingSymbols.IsPropertyToSub, env.lookupVariable(MappingSymbols.Expression)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE: AssignResult(env, globals)).forceAllSolutions();
			
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MappingSymbols.ExpInterDecls, (env.lookupVariable(MappingSymbols.GenerateCsharp).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE: Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MappingSymbols.GenerateExplicitInterfaceDecls, env.lookupVariable(MappingSymbols.InterfacesManager)).apply(env.lookupVariable(MappingSymbols.ClassName).crossCons(env.lookupVariable(MappingSymbols.InterfaceName).crossCons(env.lookupVariable(MappingSymbols.TempMemberName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals))).forceAllSolutions();
			
			// By this point ExpWithArgs is TRUE if AssignResult ran, and ExpInterDecls is FALSE
			// whenever GenerateCsharp is FALSE. When both are FALSE there is nothing to produce.
			if ((env.lookupVariable(MappingSymbols.ExpWithArgs).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) && (env.lookupVariable(MappingSymbols.ExpInterDecls).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				// An empty compound is returned rather than FALSE, so the result is an empty list.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else
			{
				// Without interface declarations, StandardFunOptions is applied to TempMemberName
				// and its result to Expression. With declarations, GetRenamedName on the renaming
				// table takes the joined string of InterfaceName, MemberSeparator and
				// TempMemberName, plus TempMemberName itself. That renamed name goes to
				// StandardFunOptionsForInterface2, whose result is applied to Expression.
				return ((env.lookupVariable(MappingSymbols.ExpInterDecls).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)? ((Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE: env.lookupVariable(MappingSymbols.StandardFunOptions).apply(env.lookupVariable(MappingSymbols.TempMemberName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(env.lookupVariable(MappingSymbols.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)): env.lookupVariable(MappingSymbols.StandardFunOptionsForInterface2).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MappingSymbols.GetRenamedName, env.lookupVariable(MappingSymbols.RenamingTable)).apply(env.lookupVariable(MappingSymbols.StringAppend).apply(env.lookupVariable(MappingSymbols.InterfaceName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomTable.MemberSeparator).crossCons(env.lookupVariable(MappingSymbols.TempMemberName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(MappingSymbols.TempMemberName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(env.lookupVariable(MappingSymbols.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
			}
		}
		
		/// <summary>
		/// Reports TRUE when the head of Expression is an AmpCall form with any argument list, and
		/// FALSE otherwise. Only whether the match stream is empty matters, and the frame it binds
		/// is discarded.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  TestMatchAny(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp cexp = env.lookupVariable(MappingSymbols.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable branches = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if ((branches = MatchPattern(cexp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				branches = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp is not a form headed by AmpCall.
		/// Otherwise its arguments, the cdr, are matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpCall)) != null)
			{
				return MatchTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The tail is matched as a single segment starting at its first element, so it places no
		/// condition on the arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds SymbolC to a segment from exp to the end of the list and returns the frame. This
		/// step has no failing branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolC, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Called from RunRuleBody only after the AmpCall and IsPropertyToSub tests pass. It marks
		/// ExpWithArgs TRUE and replaces TempMemberName with the name MakePropName builds from
		/// FromUser, PropertyKind and MemberName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  AssignResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// Setting ExpWithArgs to TRUE keeps RunRuleBody from returning the empty list when
			// ExpInterDecls is FALSE.
			env.setVariable(MappingSymbols.ExpWithArgs, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
			
			// MakePropName takes MemberName, not TempMemberName, so the property name is built
			// from the member as closure 3 received it.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value_ = env.lookupVariable(MappingSymbols.MakePropName).apply(env.lookupVariable(MappingSymbols.FromUser).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomTable.PropertyKind).crossCons(env.lookupVariable(MappingSymbols.MemberName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			
			return env.setVariable(MappingSymbols.TempMemberName, value_);
		}
		
		/// <summary>
		/// Breaks exactly two arguments apart. The first is bound as AbstractClass, and the second
		/// must be a call form, which is matched into Functor, Ref and Args. An empty list fails at
		/// once, and a list of one or of three or more fails at the second test. The result is a
		/// stream of frames from the call-form match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSingleInput(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.AbstractClass, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			// After the first element is consumed, exactly one must remain. Example: (A E) binds
			// AbstractClass to A and passes E on, while (A) or (A b c) give theEmptyStream.
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return CheckThenEvaluate(exp.car, result, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// wfeCheckExpression returns null when exp is not a form it accepts. Otherwise the result
		/// is cast to a Compound and its elements are matched in sequence.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  CheckThenEvaluate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return EvaluateSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the first element of the form as the keyword. For each frame that produces, the
		/// remaining elements go through label 7. An empty form fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				var iters = EvaluateFirst(exp.car, cframe, env, globals);
				RuleClosure self = this;
				return iters.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, 7, new object[]{exp.cdr, env, globals}));
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs at least one element after the keyword. It binds that element as Ref and the rest,
		/// possibly empty, as the Args segment. Example: for the elements (r a b) after the
		/// keyword, Ref is r and Args spans a and b.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Ref, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Args to a segment running from exp to the end of the list. This step has no
		/// failing branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Produces the frames in which exp is one of the two accepted keywords, then records exp
		/// as Functor in each through label 6.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable iter1 = null;
			iter1 = InterleaveEvaluation(exp, cframe, env, globals);
			var matches = iter1;
			RuleClosure self = this;
			return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, 6, new object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Functor is the matched keyword expression as passed, including a typed wrapper if it had
		/// one, so BuildMainExpression receives exactly what appeared in the form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Tests CallKeyword now and FuncallKeyword through a promise with label 5. Both are
		/// combined with interleave, so each alternative contributes its frames.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  InterleaveEvaluation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// The incoming frame is saved so the FuncallKeyword alternative starts from the same
			// bindings.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame i = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable iter1 = null;
			iter1 = MatchKeywordA(exp, cframe, env, globals);
			var matches = iter1;
			RuleClosure self = this;
			return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(self, 5, new object[]{exp, i, env, globals}));
		}
		
		/// <summary>
		/// Accepts exp when it equals FuncallKeyword, either directly or as the inner expression of
		/// a typed expression. The frame passes through unchanged because the keyword binds
		/// nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSymbolLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (((exp.equalp(MappingSymbols.FuncallKeyword)) || (exp.typedExpressionp() && exp.getExpression().equalp(MappingSymbols.FuncallKeyword))))
			return cframe;
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same test for CallKeyword. The typedExpressionp check comes first, so getExpression is
		/// only called on typed expressions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchKeywordA(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (((exp.equalp(MappingSymbols.CallKeyword)) || (exp.typedExpressionp() && exp.getExpression().equalp(MappingSymbols.CallKeyword))))
			return cframe;
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Builds the rewritten call for closure 2. Eval is applied to Functor and the optimized
		/// environment. Its result is applied to a list whose first element is a Dot of Ref on the
		/// parenthesized Cast of This to the Constructor of AbstractClass. The Args segment
		/// follows, spliced in by crossAppend. Example: with Ref r and Args a b, the list is that
		/// Dot on r, then a, then b.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BuildMainExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return env.lookupVariable(MappingSymbols.Eval).apply(env.lookupVariable(MappingSymbols.Functor).crossCons(env.optimize().crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).apply(env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ParenKeyword).apply(env.lookupVariable(MappingSymbols.CastKeyword).apply(env.lookupVariable(MappingSymbols.ThisKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(MappingSymbols.ConstructorKeyword).apply(env.lookupVariable(MappingSymbols.AbstractClass).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.Ref).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(MappingSymbols.Args).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Breaks exactly two arguments into AbstractClass and Result; other lengths give
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindTwoArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if ((exp.Length() == 2))
			{
				result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.AbstractClass, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				
				result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Result, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				
				return result;
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Builds, for closure 1, a Dot of Result on the parenthesized Cast of This to the
		/// Constructor of AbstractClass. It is the same receiver BuildMainExpression uses, without
		/// Eval applied around it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BuildSecondaryExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ParenKeyword).apply(env.lookupVariable(MappingSymbols.CastKeyword).apply(env.lookupVariable(MappingSymbols.ThisKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(MappingSymbols.ConstructorKeyword).apply(env.lookupVariable(MappingSymbols.AbstractClass).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.Result).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Breaks exactly three arguments into AbstractClass, ClassImplementing and MethodName;
		/// other lengths give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindTripleInput(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if ((exp.Length() == 3))
			{
				result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.AbstractClass, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				
				result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.ClassImplementing, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				
				result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.MethodName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				
				return result;
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Closure 0's body, which only delegates to CheckRuleOutcome.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  RunCheckedRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return CheckRuleOutcome(env, globals);
		}
		
		/// <summary>
		/// Asks whether the interfaces manager's tables relate the three bound names. Epair is
		/// applied to AbstractClass, ClassImplementing, MethodName and the two tables, and
		/// MatchRuleHead matches the head of its result. TRUE means the search found at least one
		/// match, FALSE none.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  CheckRuleOutcome(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp cexp = env.lookupVariable(MappingSymbols.Epair).apply(env.lookupVariable(MappingSymbols.AbstractClass).crossCons(env.lookupVariable(MappingSymbols.ClassImplementing).crossCons(env.lookupVariable(MappingSymbols.MethodName).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MappingSymbols.ImplementingMethodsToPreprocess, env.lookupVariable(MappingSymbols.InterfacesManager)).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MappingSymbols.ImplementsTable, env.lookupVariable(MappingSymbols.InterfacesManager)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable branches = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// Only whether the search yields anything is tested, and no frame from it is kept.
			if ((branches = MatchRuleHead(cexp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				branches = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Requires an Epair form, and only its arguments, not the functor, are broken apart.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.Epair)) != null)
			{
				return BindRuleArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Expects at least four arguments. The first three are bound as AbstractClass,
		/// ClassImplementing and MethodName, and the fourth must be a segment containing a Bag
		/// entry for those names. For each frame that search yields, label 4 checks that exactly
		/// one more argument follows. That argument must be a segment containing a matching Epair
		/// entry. A missing argument at any step yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindRuleArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.AbstractClass, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.ClassImplementing, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.MethodName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				var iters = MatchSegmentArg(exp.car, cframe, env, globals);
				RuleClosure self = this;
				// state passes the arguments after the fourth, so label 4 sees the fifth onward.
				return iters.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, 4, new object[]{exp.cdr, env, globals}));
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one argument must remain, so none or a sixth argument fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSingleRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchSegmentItem(exp.car, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Only a SegmentAtom is searched, and its segment value is scanned element by element. Any
		/// other value fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSegmentItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return ExpandSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the scan with the prefix start equal to the scan position, so the prefix bound as
		/// S3 begins empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExpandSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return ExpandSegmentFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Finds each position in the segment whose element is an Epair of ClassImplementing and
		/// AbstractClass. S3 is bound to the elements before the position being tried and widens
		/// each time a position fails. At the first success it returns that match interleaved with
		/// a promise (label 3) that resumes after the match. If no element matches, the final
		/// EvaluateRest on the empty list returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExpandSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// This is the frame before S3 is bound, kept so resumed scans bind their own S3.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame i = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable iter = null;
			// Starts and ends at the same element, so the prefix is empty until setEnd moves its
			// end.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom res_value = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolS3, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) res_value));
			
			while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				
				if ((iter = EvaluateRest(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					var matches = iter;
					RuleClosure self = this;
					// state[0] is the matching position, and label 3 continues from its cdr.
					return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(self, 3, new object[]{exp, iseg, i, env, globals}));
				}
				
				// Advancing exp and the end of res_value together keeps S3 equal to the skipped
				// elements. Example: for (x e y) where only e matches, x fails, S3 grows to cover
				// x, e matches, and S4 becomes the segment holding y.
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				res_value.setEnd(exp);
				
			}
			// exp is empty here, so this returns theEmptyStream.
			return EvaluateRest(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches one element as an Epair entry, then binds the elements after it as S4 through
		/// label 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				var iters = MatchFunctorHead(exp.car, cframe, env, globals);
				RuleClosure self = this;
				return iters.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, 2, new object[]{exp.cdr, env, globals}));
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the S4 segment at the element after the matched entry.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindNextSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S4 to the rest of the list after the matched entry. This step has no failing
		/// branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolS4, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Accepts an Epair form and compares its arguments with the frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.Epair)) != null)
			{
				return CheckTwoArgFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The entry must have exactly two arguments, equal in this order to ClassImplementing and
		/// AbstractClass as bound in the frame. Otherwise the result is theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  CheckTwoArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if ((exp.Length() == 2))
			{
				// The firstValue of each binding is compared with equalp. The order is the reverse
				// of the order in which BindRuleArgs bound these two names.
				if ((cframe.getBinding(MappingSymbols.ClassImplementing).firstValue().equalp(exp.car)) == false)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				if ((cframe.getBinding(MappingSymbols.AbstractClass).firstValue().equalp(exp.car)) == false)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same test as MatchSegmentItem, applied to the fourth Epair argument, and it leads to the
		/// Bag search.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSegmentArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return ExpandSegmentArg(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the Bag scan with an empty prefix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExpandSegmentArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return CollectSegmentRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans the segment for a Bag entry of ClassImplementing, AbstractClass and MethodName. S1
		/// is bound to the elements before the entry and S2 to those after. Like ExpandSegmentFrom,
		/// it returns at the first match, interleaved with a promise (label 1) that resumes past
		/// that match. It returns theEmptyStream when no element matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  CollectSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// This is the frame before S1 is bound, kept so resumed scans bind their own S1.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame i = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable iter = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom res_value = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolS1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) res_value));
			
			while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				
				if ((iter = EvaluateTailRule(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					var matches = iter;
					RuleClosure self = this;
					// state[0] is the matching position, and label 1 continues from its cdr.
					return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(self, 1, new object[]{exp, iseg, i, env, globals}));
				}
				
				// Example: for (b1 b2) with only b2 matching, b1 fails and S1 grows to cover b1.
				// Then b2 matches with S2 empty, and the promise resumes at the empty list, which
				// adds no frames.
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				res_value.setEnd(exp);
				
			}
			// Only the empty list reaches here, so this returns theEmptyStream.
			return EvaluateTailRule(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches one element as a Bag entry, then binds the elements after it as S2 through label
		/// 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateTailRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				var iters = MatchFunctorExpression(exp.car, cframe, env, globals);
				RuleClosure self = this;
				return iters.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, 0, new object[]{exp.cdr, env, globals}));
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the S2 segment at the element after the Bag entry.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindNextFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S2 to the rest of the list after the Bag entry. This step has no failing branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolS2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Accepts a Bag form and compares its arguments with the frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.Bag)) != null)
			{
				return CheckThreeArgFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The entry must have exactly three arguments, equal in order to ClassImplementing,
		/// AbstractClass and MethodName from the frame. The first mismatch returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  CheckThreeArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if ((exp.Length() == 3))
			{
				if ((cframe.getBinding(MappingSymbols.ClassImplementing).firstValue().equalp(exp.car)) == false)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				if ((cframe.getBinding(MappingSymbols.AbstractClass).firstValue().equalp(exp.car)) == false)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				if ((cframe.getBinding(MappingSymbols.MethodName).firstValue().equalp(exp.car)) == false)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
