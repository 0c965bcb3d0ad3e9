/*
 * Implements four closures of the rule language in one class, and closureid chooses which one
 * runs: a conversion rule that builds a slash operation on A and B, a constant-expression helper,
 * and two setters that rebind TargetType or Type from a single argument. apply checks the argument
 * count, adjoins a frame of bindings to the captured environment and runs the chosen body; when
 * the count does not fit, it falls back on the call expression. The rule body looks up the operand
 * types, may call LogEwi, then picks among ConvertOperation, ConvertForCsharp and
 * ConvertWithNumericType. Short-circuit "or" tests are written as stream flatmaps whose
 * continuations return through call with a numeric label and an {env, globals} state array, so the
 * labels issued must match the cases in call.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
using String = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom;
using Character = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom;
using Kablok = Zenletia.Kablok.Runtime;
using KRD = Zenletia.Kablok.Runtime.evaluator.streams;
using KRU = Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using KBP = Zenletia.Kablok.Runtime.parser;
namespace  Zenletia.VBUpgrade.Rules 
{
	using Kablok = Zenletia.Kablok.Runtime;
	/// <summary>
	/// One class serves as four closures; closureid alone decides which argument binder and body
	/// apply uses, and getcopy keeps it when the closure is rebound to another environment.
	/// </summary>
	[Serializable]
	public class ListClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{

		/// <summary>
		/// Selects the body in apply: 0 sets Type from one argument, 1 sets TargetType from one
		/// argument, 2 evaluates ConstExpression with no arguments, and 3 runs the conversion rule
		/// with no arguments. Any other value matches no case and leaves bindings null, which is
		/// not the empty-stream marker, so apply returns null and skips the fallback.
		/// </summary>
		public int closureid=0;

		/// <summary>
		/// The globals parameter is not stored, and only the environment reaches the base
		/// constructor, so getcopy can pass null for it.
		/// </summary>
		public ListClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid=cid;
		}

		/// <summary>
		/// Returns the body's result when the arguments fit this closure, and otherwise the
		/// fallback value. The zero-argument closures (2 and 3) accept only Compound.nil. The
		/// one-argument closures (0 and 1) rely on their Bind method, which returns theEmptyStream
		/// unless the list holds exactly one element.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval=null;
			// Holds either the bound frame or KStream.theEmptyStream, which marks a failed arity
			// match; the check after the switch compares against that marker by reference.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings=null;
			bool __tmpCondition;
			switch (closureid)
			{
				case 3:
					// Case 3 takes no arguments. When args is nil, it adjoins the empty PairFrame
					// to the captured environment and runs RuleBody; any argument at all counts as
					// a mismatch.
					__tmpCondition=!((object)args==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!__tmpCondition)
					{
						bindings=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						retval=RuleBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
					}
					else
					{
						bindings=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Uses the same zero-argument pattern as case 3, but runs ConstExpressionBody.
				case 2:
					__tmpCondition=!((object)args==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!__tmpCondition)
					{
						bindings=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						retval=ConstExpressionBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
					}
					else
					{
						bindings=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 1:
					// Expects one argument, which BindSetTargetTypeArgs binds to Type in a new
					// frame; SetTargetTypeBody then reads Type from that frame once it is
					// adjoined.
					bindings=BindSetTargetTypeArgs(args, env, globals);
					__tmpCondition=(object)bindings==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!__tmpCondition)
					{
						retval=SetTargetTypeBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
					}
					break;
				case 0:
					// Expects one argument, which is bound to NewType and read back by
					// SetTypeBody.
					bindings=BindSetTypeArgs(args, env, globals);
					__tmpCondition=(object)bindings==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!__tmpCondition)
					{
						retval=SetTypeBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
					}
					break;
			}
			// The fallback runs only when bindings is the empty-stream marker. A Callxoperator
			// expression yields the empty stream, any other symbol is returned unchanged, and
			// anything else raises OutOfTheLanguageException. For example, calling closure 2 with
			// one argument, where exp is a symbol, returns that symbol.
			__tmpCondition=!((object)bindings==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!__tmpCondition)
			{
				__tmpCondition=!((object)exp==(object)CommonSymbols.Callxoperator);
				if (!__tmpCondition)
				{
					retval=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					__tmpCondition=!((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (!__tmpCondition)
					{
						retval=exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			// On success retval is the body's result; on a mismatch it is the fallback value set
			// above.
			return retval;
		}

		/// <summary>
		/// Produces the same closure bound to a different environment. The copy keeps closureid so
		/// it runs the same body, and it can pass null for globals because the constructor does not
		/// keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ListClosure(closureid, env, null);
		}

		/// <summary>
		/// Serves as the continuation entry point for the GenericInternalFunction objects built in
		/// this class. label names the method to resume, state[0] and state[1] hold the Environment
		/// and Globals packed when the function was created, and arg is the value of the stream
		/// being flatmapped. ConvertForCsharp issues labels 5 and 3, the OrBType steps issue 4 and
		/// 2, ConvertOperation issues 1 and OrTargetTypeIsDouble issues 0. Any other label returns
		/// null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval=null;
			switch (label)
			{
				case 5:
					retval=OrBTypeIsDouble(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
				case 4:
					retval=FinishBTypeIsDouble(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
				case 3:
					retval=OrBTypeIsSingle(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
				case 2:
					retval=FinishBTypeIsSingle(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
				case 1:
					retval=OrTargetTypeIsDouble(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
				case 0:
					retval=FinishTargetTypeIsDouble(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
			}
			return retval;
		}

		/// <summary>
		/// Body of closure 3. Its adjoined frame binds nothing, so every name comes from the
		/// captured environment. GetAType and GetBType run first and their results are discarded,
		/// so they are called only for their effects, and both calls come before every read of
		/// AType and BType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(CommonSymbols.GetAType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			// After GetBType, SourceType is defined from GetType. LogEwi is then applied to the
			// LogmAspDateArithmetic value only when Asp() is not FALSE and HasSomeType(AmpDate(),
			// Segment(AType, BType)) is not FALSE. In every other case the expression reduces to
			// TRUE and nothing is logged.
			env.lookupVariable(CommonSymbols.GetBType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(CommonSymbols.SourceType, env.lookupVariable(CommonSymbols.GetType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			(((env.lookupVariable(CommonSymbols.Asp).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead()==(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(CommonSymbols.HasSomeType).apply(env.lookupVariable(CommonSymbols.AmpDate).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(CommonSymbols.Segment).apply(env.lookupVariable(CommonSymbols.AType).crossCons(env.lookupVariable(CommonSymbols.BType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).getHead()==(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(CommonSymbols.LogEwi).apply(env.lookupVariable(CommonSymbols.LogmAspDateArithmetic).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			// Runs only after the lookups and the optional log have been forced.
			return ComputeResult(env, globals);
		}

		/// <summary>
		/// Defines Temp from ConvertOperation and returns Temp when IsNull reports it is not null;
		/// otherwise it builds the result another way.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComputeResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// This fresh child environment holds Temp and the Result that ConvertOperation
			// defines. ConvertWithNumericType later overwrites that same Result with setVariable,
			// so both methods must receive this child.
			env=new Zenletia.Kablok.Runtime.evaluator.environments.Environment(env);
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(CommonSymbols.Temp, ConvertOperation(env, globals))).forceAllSolutions();
			// When IsNull(Temp) is not FALSE, a GenerateCsharp value other than FALSE selects
			// ConvertForCsharp. Otherwise the choice passes through a test of Globals.TRUE, whose
			// non-FALSE branch is ConvertWithNumericType. For example, a non-null Temp is returned
			// as it is, and neither alternative runs.
			return (env.lookupVariable(CommonSymbols.IsNull).apply(env.lookupVariable(CommonSymbols.Temp).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead()==(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(CommonSymbols.Temp) : (env.lookupVariable(CommonSymbols.GenerateCsharp).getHead()==(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead()==(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : ConvertWithNumericType(env, globals)) : ConvertForCsharp(env, globals)));
		}

		/// <summary>
		/// Picks a floating target type and builds a slash expression whose operands are forced to
		/// it. TargetType is first set to AmpDouble(). It is replaced by AmpSingle() only when
		/// neither AType nor BType equals AmpDouble() and at least one of them equals AmpSingle().
		/// For example, Single with Integer gives Single, while Double with Single stays Double.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertForCsharp(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Sets the default target before the tests below can narrow it.
			env.lookupVariable(CommonSymbols.SetTargetType).apply(env.lookupVariable(CommonSymbols.AmpDouble).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			// This is the first half of "AType is double or BType is double". The flatmap resumes
			// at OrBTypeIsDouble (label 5), which evaluates the BType test only when this one is
			// FALSE.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __tmpSelectCase5 = env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.AType).crossCons(env.lookupVariable(CommonSymbols.AmpDouble).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			ListClosure __tmpObj5 = this;
			;
			int __tmpInt28 = 5;
			;
			;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __tmpSelectCase4;
			// The two branches invert the or-result: any double operand gives FALSE, and no double
			// operand gives TRUE.
			if ((object)__tmpSelectCase5.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(__tmpObj5, __tmpInt28, new Object[] {env, globals})).getHead()!=(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable __tmpSelectCase6 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				__tmpSelectCase4 = __tmpSelectCase6;
			}
			else
			{
				__tmpSelectCase4 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __tmpSelectCase7;
			// The test "AType is single or BType is single" is evaluated only when neither operand
			// is double, and it resumes through label 3, OrBTypeIsSingle.
			if ((object)__tmpSelectCase4.getHead()!=(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable __tmpSelectCase8 = env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.AType).crossCons(env.lookupVariable(CommonSymbols.AmpSingle).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				ListClosure __tmpObj8 = this;
				;
				int __tmpInt29 = 3;
				;
				;
				__tmpSelectCase7 = __tmpSelectCase8.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(__tmpObj8, __tmpInt29, new Object[] {env, globals}));
				;
			}
			else
			{
				// With a double operand, the single test is taken as FALSE without being
				// evaluated, so the statement after this block leaves TargetType at double; any
				// other result calls SetTargetType with AmpSingle().
				__tmpSelectCase7 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			(__tmpSelectCase7.getHead()==(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(CommonSymbols.SetTargetType).apply(env.lookupVariable(CommonSymbols.AmpSingle).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			// Applies Slash to ForceType(TargetType, A) and a second operand. When BType equals
			// TargetType, that operand is ArrowRes(B); otherwise it is Cast applied to
			// ForceType(TargetType, B) and ArrowRes(TargetType). TargetType is read after the
			// updates above, so those updates must run first.
			return env.lookupVariable(CommonSymbols.Slash).apply(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.TargetType).crossCons(env.lookupVariable(CommonSymbols.A).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(((env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.BType).crossCons(env.lookupVariable(CommonSymbols.TargetType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).getHead()==(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(CommonSymbols.Cast).apply(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.TargetType).crossCons(env.lookupVariable(CommonSymbols.B).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.TargetType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals) : env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.B).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}

		/// <summary>
		/// Continuation for label 5 and the second half of a short-circuit or, where arg is the
		/// result of the AType test. A symbolic arg cannot be decided and throws
		/// UnknownErrorException, and a non-FALSE arg is returned as the or-result. A FALSE arg
		/// leads to testing BType against AmpDouble(), and that result passes through
		/// FinishBTypeIsDouble (label 4).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrBTypeIsDouble(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool __tmpCondition;
			__tmpCondition=!arg.symbolicP();
			if (!__tmpCondition)
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			__tmpCondition=!((object)arg==(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			if (!__tmpCondition)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable __tmpSelectCase9 = env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.BType).crossCons(env.lookupVariable(CommonSymbols.AmpDouble).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				ListClosure __tmpObj9 = this;
				;
				int __tmpInt30 = 4;
				;
				;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable __tmpSelectCase10 = __tmpSelectCase9.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(__tmpObj9, __tmpInt30, new Object[] {env, globals}));
				;
				return __tmpSelectCase10;
			}
			else
			{
				// A non-FALSE AType test decides the or, so the BType test is never built.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable retValue10 = arg;
				return retValue10;
			}
		}
		/// <summary>
		/// Normalises the BType test: a symbolic value throws, FALSE stays FALSE, and anything else
		/// is returned unchanged. The or therefore yields the first test value that is not FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishBTypeIsDouble(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool __tmpCondition;
			__tmpCondition=!arg.symbolicP();
			if (!__tmpCondition)
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			__tmpCondition=!((object)arg==(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			if (!__tmpCondition)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable retValue11 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				return retValue11;
			}
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable retValue12 = arg;
				return retValue12;
			}
		}

		/// <summary>
		/// Applies the same short-circuit as OrBTypeIsDouble, but tests against AmpSingle() and
		/// resumes at FinishBTypeIsSingle (label 2); ConvertForCsharp reaches it through label 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrBTypeIsSingle(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool __tmpCondition;
			__tmpCondition=!arg.symbolicP();
			if (!__tmpCondition)
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			__tmpCondition=!((object)arg==(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			if (!__tmpCondition)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable __tmpSelectCase15 = env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.BType).crossCons(env.lookupVariable(CommonSymbols.AmpSingle).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				ListClosure __tmpObj15 = this;
				;
				int __tmpInt31 = 2;
				;
				;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable __tmpSelectCase14 = __tmpSelectCase15.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(__tmpObj15, __tmpInt31, new Object[] {env, globals}));
				;
				return __tmpSelectCase14;
			}
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable retValue15 = arg;
				return retValue15;
			}
		}
		/// <summary>
		/// Applies the same checks as FinishBTypeIsDouble to the result of the BType-is-single
		/// test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishBTypeIsSingle(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool __tmpCondition;
			__tmpCondition=!arg.symbolicP();
			if (!__tmpCondition)
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			__tmpCondition=!((object)arg==(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			if (!__tmpCondition)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable retValue16 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				return retValue16;
			}
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable retValue17 = arg;
				return retValue17;
			}
		}

		/// <summary>
		/// Assigns Result the Slash of A and B, each forced to the type that AmpAmpNumeric()
		/// returns, and then returns Result. When called from ComputeResult, the Result it
		/// overwrites is the one ConvertOperation defined in the same child environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertWithNumericType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(CommonSymbols.Result, env.lookupVariable(CommonSymbols.Slash).apply(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpAmpNumeric).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(CommonSymbols.A).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpAmpNumeric).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(CommonSymbols.B).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			// Reads back the value just assigned, rather than the return value of setVariable.
			return env.lookupVariable(CommonSymbols.Result);
		}

		/// <summary>
		/// Defines Result as ConvertArithmeticOperationToCsharp applied to the slash operator,
		/// AType, BType, A and B. It returns Result itself when IsNull(Result) is not FALSE or when
		/// TargetType equals AmpDouble(). In every other case it returns Cast applied to Result and
		/// ArrowRes(TargetType); for example, a non-null Result with a TargetType other than
		/// AmpDouble() gets wrapped in that cast.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertOperation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(CommonSymbols.Result, env.lookupVariable(CommonSymbols.ConvertArithmeticOperationToCsharp).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.SlashOperator).crossCons(env.lookupVariable(CommonSymbols.AType).crossCons(env.lookupVariable(CommonSymbols.BType).crossCons(env.lookupVariable(CommonSymbols.A).crossCons(env.lookupVariable(CommonSymbols.B).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			// This is the left half of "Result is null or TargetType is double". Label 1 resumes
			// at OrTargetTypeIsDouble, which tests TargetType only when Result is not null.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __tmpSelectCase20 = env.lookupVariable(CommonSymbols.IsNull).apply(env.lookupVariable(CommonSymbols.Result).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			ListClosure __tmpObj20 = this;
			;
			int __tmpInt32 = 1;
			;
			;
			// A FALSE or-result means Result is non-null and the target is not double, so the cast
			// is added. A null Result is returned unchanged, and ComputeResult then chooses
			// another conversion.
			return ((__tmpSelectCase20.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(__tmpObj20, __tmpInt32, new Object[] {env, globals})).getHead()==(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(CommonSymbols.Cast).apply(env.lookupVariable(CommonSymbols.Result).crossCons(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.TargetType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals) : env.lookupVariable(CommonSymbols.Result)));
		}

		/// <summary>
		/// Continuation for label 1: a symbolic IsNull result throws, and a non-FALSE one ends the
		/// or. A FALSE one tests TargetType against AmpDouble() and passes that result through
		/// FinishTargetTypeIsDouble (label 0).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrTargetTypeIsDouble(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool __tmpCondition;
			__tmpCondition=!arg.symbolicP();
			if (!__tmpCondition)
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			__tmpCondition=!((object)arg==(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			if (!__tmpCondition)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable __tmpSelectCase21 = env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.TargetType).crossCons(env.lookupVariable(CommonSymbols.AmpDouble).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				ListClosure __tmpObj21 = this;
				;
				int __tmpInt33 = 0;
				;
				;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable __tmpSelectCase22 = __tmpSelectCase21.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(__tmpObj21, __tmpInt33, new Object[] {env, globals}));
				;
				return __tmpSelectCase22;
			}
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable retValue22 = arg;
				return retValue22;
			}
		}
		/// <summary>
		/// Applies the same normalisation as the other Finish steps to the TargetType test: a
		/// symbolic value throws, FALSE stays FALSE, and any other value passes through.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishTargetTypeIsDouble(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool __tmpCondition;
			__tmpCondition=!arg.symbolicP();
			if (!__tmpCondition)
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			__tmpCondition=!((object)arg==(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			if (!__tmpCondition)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable retValue23 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				return retValue23;
			}
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable retValue24 = arg;
				return retValue24;
			}
		}
		/// <summary>
		/// Body of closure 2, which applies ConstExpression to A and B as found in the captured
		/// environment, because the frame that apply adjoins binds nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConstExpressionBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(CommonSymbols.ConstExpression).apply(env.lookupVariable(CommonSymbols.A).crossCons(env.lookupVariable(CommonSymbols.B).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}

		/// <summary>
		/// Accepts exactly one argument: for (x) it returns a frame that binds Type to x. An empty
		/// list, or a list of two or more, returns theEmptyStream, which apply treats as an arity
		/// mismatch; for example, (a b) has a non-nil cdr and is rejected.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSetTargetTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.evaluator.environments.Frame bset=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||((object)exp.cdr!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// exp.car is bound just as it appears in the argument list.
				bset=bset.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				return bset;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Sets TargetTypeOverriden to TRUE before it assigns TargetType from the Type bound by
		/// BindSetTargetTypeArgs. apply returns the result of the TargetType assignment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetTargetTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(CommonSymbols.TargetTypeOverriden, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
			return env.setVariable(CommonSymbols.TargetType, env.lookupVariable(CommonSymbols.Type));
		}

		/// <summary>
		/// Applies the same one-argument check as BindSetTargetTypeArgs, but binds the argument to
		/// NewType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSetTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.evaluator.environments.Frame bset=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||((object)exp.cdr!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				bset=bset.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.NewType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				return bset;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Assigns Type from the NewType bound by BindSetTypeArgs and returns the result of
			// that assignment; unlike SetTargetTypeBody, it sets no override flag.
			return env.setVariable(CommonSymbols.Type, env.lookupVariable(CommonSymbols.NewType));
		}
	}
}
