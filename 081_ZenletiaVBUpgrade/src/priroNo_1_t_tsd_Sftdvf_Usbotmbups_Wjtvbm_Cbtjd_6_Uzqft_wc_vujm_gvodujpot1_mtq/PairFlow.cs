/*
 * Implements four small pattern-matching closures in one class, with closureid choosing which one
 * apply runs. apply matches the argument list with a Match...Args method, which returns either a
 * binding frame or the shared empty stream. On a match it runs the paired Eval... method in the
 * closure environment extended with that frame. The id and qualified patterns try several operator
 * keywords in turn, each interleaved with a GenericPromise, and then match operands through a
 * flatmap with a GenericInternalFunction. Both kinds of object carry this instance and an integer
 * label that call dispatches on, so the labels built here and the cases in call must stay in step.
 * When nothing matches, the exp passed to apply is returned if it is a SymbolAtom, a Callxoperator
 * request gets the empty stream, and any other exp throws OutOfTheLanguageException.
 */
using System;
using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
	/// <summary>
	/// A closure atom whose behaviour depends entirely on closureid plus the environment handed to
	/// the base constructor.
	/// </summary>
	[System.Serializable]
	public class PairFlow:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Picks the pattern apply runs: 0 uses MatchIdArgs, 1 MatchQualifiedArgs, 2 MatchSingleArg
		/// and 3 MatchUserTypeArgs; getcopy carries the value over to the copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env is passed to the base class; globals is neither stored nor read, which is why
		/// getcopy can pass null for it.
		/// </summary>
		public PairFlow(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals 
			globals):base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// args is the argument list to match. exp is compared by reference with
		/// SymbolAtoms.Callxoperator to choose between evaluating the first frame and mapping over
		/// every frame, and it is also the fallback result when the match fails.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
			args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals 
			globals)
		{
			// Both results start as null; if closureid is not 0 to 3, no case runs, the no-match
			// test below is false for null, and apply returns null.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable branchresult = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable whenclauses = null;
			
			
			switch (closureid)
			{
				case 3:
				{
					// User-type pattern: exactly one argument, accepted only if AMHelper.isType
					// passes it against VbUserType; the frame binds Type to that argument.
					whenclauses = MatchUserTypeArgs(args, this.env, globals);
					// Matchers signal failure by returning the single KStream.theEmptyStream
					// object, so a reference comparison is the failure test used throughout.
					if (!((object)whenclauses == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// Only the head frame is used in this case, whatever exp is; the body runs
						// in env adjoined with that frame so that Type can be found by
						// lookupVariable.
						branchresult = EvalUserTypeName(
							env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)whenclauses.getHead()), 
							
							globals);
					}
					break;
				}
				case 2:
				{
					// Any single argument matches and is bound to X; a list that is nil or has two
					// or more elements fails.
					whenclauses = MatchSingleArg(args, this.env, globals);
					if (!((object)whenclauses == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// The result of EvalEmptyName does not depend on the binding just made.
						branchresult = EvalEmptyName(
							env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)whenclauses.getHead()), 
							
							globals);
					}
					break;
				}
				case 1:
				{
					// Qualified pattern: one argument that passes the well-formedness check and is
					// a compound of an operator keyword and exactly two operands, e.g. (op L R)
					// gives the frame {LeftSide=L, RightSide=R}.
					whenclauses = MatchQualifiedArgs(args, this.env, globals);
					if (!((object)whenclauses == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// An ordinary request evaluates only the head frame; a Callxoperator
						// request instead maps EvalQualifiedName over every frame of the stream.
						if (!((object)exp == (object)SymbolAtoms.Callxoperator))
						{
							branchresult =EvalQualifiedName(
							 env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)whenclauses.getHead()), 
								
								globals);		
						}
						else
						{
							// Label 9 makes call adjoin each frame and run EvalQualifiedName with
							// the globals held in state[0], so the state array must keep globals
							// at index 0.
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux = whenclauses;
							PairFlow t = this;
							int n4 = 9;
							
							branchresult =
							aux.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(t, n4,new object[]{globals}));
						}
					}
					break;
				}
				case 0:
				{
					// Id pattern: one argument whose checked compound is (op N), where op is one
					// of four id-style keywords; the frame binds Name to N.
					whenclauses = MatchIdArgs(args, this.env, globals);
					if (!((object)whenclauses == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// As in the qualified case, the head frame is used unless exp is
						// Callxoperator.
						if (!((object)exp == (object)SymbolAtoms.Callxoperator))
						{
							branchresult =EvalName(
							 env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)whenclauses.getHead()), 
								
								globals);		
						}
						else
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux = whenclauses;
							PairFlow t = this;
							// Label 4 sends each frame through call to EvalName, again with
							// globals at state[0].
							int n4 = 4;
							
							branchresult =
							aux.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(t, n4,new object[]{globals}));
						}
					}
					break;
				}
			}
			
			
			
			// Reached only after a failed match; when no case ran, whenclauses is null rather than
			// the empty stream, so this block is skipped.
			if ( (object)whenclauses == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Outside a Callxoperator request a failed match is either passed through or
				// treated as an error.
				if (!((object)exp == (object)SymbolAtoms.Callxoperator))
				{
					// A symbol exp is returned unchanged; any other exp leaves the handled
					// language and is thrown inside the exception.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						branchresult = exp;
					}
					else
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
				else
					branchresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					
			}
			
			return branchresult;
		}
		
		/// <summary>
		/// Builds a closure of the same kind bound to the given env; globals is passed as null
		/// because the constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment 
			env)
		{
			return new PairFlow(closureid, env, null);
		}
		
		/// <summary>
		/// Dispatcher for the continuations this class creates. label chooses the step, state is
		/// the object array fixed when the continuation was built, and arg is the stream element
		/// supplied by flatmap; the promise labels read only state. A label with no case returns
		/// null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, 
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			switch (label)
			{
				case 9:
					// The adjoined environment passes through the static
					// InternalFunction.addjoinresult field, which is written here and read on the
					// next line, so the two statements must stay together.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					retval = EvalQualifiedName(
						Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				// Operand step of MatchQualifiedCompound: arg is a frame produced by the operator
				// match, and state holds {operands, env, globals} in that order.
				case 8:
					retval = MatchQualifiedOperands(
						(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],
						(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,
						(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],
						(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Labels 7, 6 and 5 try the other qualified operators in turn after
				// MatchAmpersandDot: DotKeyword, then AmpersandTypeDot, then ConstructorDot. state
				// is {operator, frame, env, globals}.
				case 7:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable w138 = MatchDotKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					PairFlow u138 = this;
					int v138 = 6;
					
					// The same four-element state is passed on unchanged, so each later
					// alternative tests the same operator against the same incoming frame.
					retval = w138.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(u138, v138,new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
					break;
				case 6:
					// Third qualified alternative; its promise leads to label 5.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable w139 = MatchAmpersandTypeDot((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					PairFlow u139 = this;
					int v139 = 5;
					
					retval = w139.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(u139, v139,new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
					break;
				// Last qualified alternative; no further promise is built, so the chain ends here.
				case 5:
					retval = MatchConstructorDot(
						(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
						(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
						(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
						(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				case 4:
					// Same as label 9, but the adjoined frame feeds EvalName.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					retval = EvalName(
						Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				// Operand step of MatchIdCompound: binds the single remaining element to Name in
				// the frame produced by the operator match.
				case 3:
					retval = MatchIdOperand(
						(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],
						(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,
						(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],
						(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Labels 2, 1 and 0 try the other id operators after MatchAmpersandId: IdKeyword,
				// then AmpersandType, then ConstructorKeyword.
				case 2:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable w140 = MatchIdKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					PairFlow u140 = this;
					int v140 = 1;
					
					retval = w140.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(u140, v140,new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
					break;
				case 1:
					// Third id alternative; its promise leads to label 0.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable w141 = MatchAmpersandType((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
					(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					PairFlow u141 = this;
					int v141 = 0;
					
					retval = w141.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(u141, v141,new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
					break;
				// Last id alternative; it ends the chain without a further promise.
				case 0:
					retval = MatchConstructorKeyword(
						(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
						(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
						(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
						(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
			}			
			return retval;
		}
		/// <summary>
		/// Accepts only a one-element list: a nil list or one with more elements gives the empty
		/// stream. For example, (T) with T a user type gives {Type=T}, while (T U) fails without
		/// checking either element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUserTypeArgs(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && 
				((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The type test runs against env and globals, so the same argument can match in
				// one environment and fail in another.
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolAtoms.VbUserType, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Type, exp.car));
				}			
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
						
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Wraps the Type binding in a one-element list and applies the ReduceTypeDots binding to
		/// it. That result, wrapped again, goes to the callable MUtils.the_sexecuting builds from
		/// GetCompleteNameSafe and the SymbolTable binding. Every name looked up here must be bound
		/// in the closure environment or the frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalUserTypeName(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.GetCompleteNameSafe, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(
			env.lookupVariable(SymbolAtoms.ReduceTypeDots).apply(
			env.lookupVariable(SymbolAtoms.Type).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			, null, globals).crossCons(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
			), null, globals);		
		}
		/// <summary>
		/// Binds the sole argument to X without inspecting it; only the list length is checked.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArg(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && 
				((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.X, exp.car));
			
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Ignores env and globals and returns the KnownNameAtoms.EmptyString constant.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalEmptyName(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return KnownNameAtoms.EmptyString;
		}
		/// <summary>
		/// Checks the one-argument shape and then defers to MatchQualifiedExpression, starting from
		/// the empty PairFrame.nil; only the operand step adds bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQualifiedArgs(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && 
				((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchQualifiedExpression(exp.car, cframe, env, globals);		

			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}		
		}
		/// <summary>
		/// wfeCheckExpression rejects by returning null; otherwise its result replaces exp and is
		/// cast to Compound, so any accepted result that is not a compound would make the cast
		/// throw.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQualifiedExpression(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) == null)))
			{		
				return MatchQualifiedCompound(
				(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Two-stage match: the car must match an operator keyword, and for each frame that yields,
		/// label 8 matches the cdr as operands against that frame. An empty compound fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQualifiedCompound(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable f1elems = MatchQualifiedOperator(exp.car, cframe, env, globals);
				
				PairFlow u141 = this;
				int v141 = 8;
				
				return f1elems.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(u141, v141,new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly two operands. For example, (L R) adds LeftSide=L and then RightSide=R,
		/// while (L) or (L R S) give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQualifiedOperands(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{	
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.LeftSide, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.RightSide, exp.car));
			
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Tries AmpersandDot here and hands the remaining three keywords to call labels 7, 6 and 5
		/// through a promise. fcurrent keeps the incoming frame so that the deferred alternatives
		/// start from the same bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQualifiedOperator(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fcurrent = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fanse = null;
			
			fanse = MatchAmpersandDot(
					exp, cframe, env, globals);
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable f143 = fanse;
			PairFlow u143 = this;
			int v143 = 7;
			return f143.interleave(new 
				Zenletia.Kablok.Runtime.utils.GenericPromise(u143, v143, new object[]{exp, fcurrent, env, globals}));
		}
		/// <summary>
		/// Succeeds when exp equals ConstructorDotKeyword, either directly or as the inner
		/// expression of a typed expression, and returns the frame unchanged; any other exp gives
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConstructorDot(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp.equalp(SymbolAtoms.ConstructorDotKeyword))) && 
				!((exp.typedExpressionp() && exp.getExpression().equalp(SymbolAtoms.ConstructorDotKeyword))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Same test as the other keyword matchers, against AmpersandTypeDot.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpersandTypeDot(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp.equalp(SymbolAtoms.AmpersandTypeDot))) && 
				!((exp.typedExpressionp() && exp.getExpression().equalp(SymbolAtoms.AmpersandTypeDot))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Same test against DotKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotKeyword(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp.equalp(SymbolAtoms.DotKeyword))) && 
				!((exp.typedExpressionp() && exp.getExpression().equalp(SymbolAtoms.DotKeyword))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Same test against AmpersandDot, the first qualified operator tried.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpersandDot(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp.equalp(SymbolAtoms.AmpersandDot))) && 
				!((exp.typedExpressionp() && exp.getExpression().equalp(SymbolAtoms.AmpersandDot))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Builds the three-element list (complete name of LeftSide, KnownNameAtoms.DotString,
		/// complete name of RightSide) and applies the StringAppend binding to it. Each complete
		/// name comes from the ReferenceToCompleteName binding applied to a one-element list. With
		/// LeftSide=A and RightSide=B, the parts passed are name(A), DotString and name(B), in that
		/// order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalQualifiedName(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	
			return env.lookupVariable(SymbolAtoms.StringAppend).apply(
			
			env.lookupVariable(SymbolAtoms.ReferenceToCompleteName).apply(env.lookupVariable(SymbolAtoms.LeftSide).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			, null, globals)
			
			.crossCons(
			
			KnownNameAtoms.DotString.crossCons(env.lookupVariable(SymbolAtoms.ReferenceToCompleteName).apply(
			env.lookupVariable(SymbolAtoms.RightSide).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			, null, globals).crossCons(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
			))
			
			), null, globals);
			
		}
		/// <summary>
		/// Same one-argument gate as MatchQualifiedArgs, leading into the id chain with an empty
		/// frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdArgs(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && 
				((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchIdExpression(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same well-formedness check and Compound cast as MatchQualifiedExpression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdExpression(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) == null)))
			{
				return MatchIdCompound(
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, 
					cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the car against the id operators, then uses label 8's counterpart, label 3, to
		/// match the rest of the compound against each resulting frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdCompound(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable f1elems = MatchIdOperator(exp.car, cframe, env, globals);
				
				PairFlow u147 = this;
				int v147 = 3;
				
				return f1elems.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(u147, v147,new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one operand: (N) binds Name=N, while nil or (N M) give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdOperand(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && 
				((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{	
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Name, exp.car));

				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Tries AmpersandId here and hands IdKeyword, AmpersandType and ConstructorKeyword to call
		/// labels 2, 1 and 0 through a promise built with the incoming frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdOperator(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fcurrent = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fanse = null;
			
			
			fanse = MatchAmpersandId(
				exp, cframe, env, globals);
		
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable f1nextstream = fanse;
			PairFlow u145 = this;
			int v145 = 2;
			
			
			return f1nextstream.interleave(
				new 
				Zenletia.Kablok.Runtime.utils.GenericPromise(u145, v145, new object[]{exp, fcurrent, env, globals}));
		}
		/// <summary>
		/// Same keyword test against ConstructorKeyword, the last id operator in the chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConstructorKeyword(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp.equalp(SymbolAtoms.ConstructorKeyword))) && 
				!((exp.typedExpressionp() && exp.getExpression().equalp(SymbolAtoms.ConstructorKeyword))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Same keyword test against AmpersandType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpersandType(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp.equalp(SymbolAtoms.AmpersandType))) && 
				!((exp.typedExpressionp() && exp.getExpression().equalp(SymbolAtoms.AmpersandType))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Same keyword test against IdKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdKeyword(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp.equalp(SymbolAtoms.IdKeyword))) && 
				!((exp.typedExpressionp() && exp.getExpression().equalp(SymbolAtoms.IdKeyword))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Same keyword test against AmpersandId, the first id operator tried.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpersandId(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp.equalp(SymbolAtoms.AmpersandId))) && 
				!((exp.typedExpressionp() && exp.getExpression().equalp(SymbolAtoms.AmpersandId))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Returns the Name binding as bound by MatchIdOperand, with no further evaluation.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalName(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.Name);
		}
	}
}
