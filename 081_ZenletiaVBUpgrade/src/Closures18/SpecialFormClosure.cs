/*
 * Implements several special forms in one closure class, with the integer closureid choosing the
 * behaviour when apply receives an argument list. Each form first matches its arguments into a
 * Frame of bindings, or KStream.theEmptyStream when the shape does not fit. It then extends the
 * captured environment with that frame and builds its result by looking up and applying operators
 * bound there. Some forms return new SpecialFormClosure instances over the extended environment,
 * so forms chain: id 0 yields an id 1 closure that rewrites expressions, and id 3 yields an id 4
 * closure that constructs an object. Where matching goes through flatmap, GenericInternalFunction
 * calls back into call with a label that selects the continuation.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures18 {
	/// <summary>
	/// This class has evaluation methods for special forms in the Language.
	/// </summary>
	[Serializable()] 
	public class SpecialFormClosure : ClosureAtom {
		
		/// <summary>
		/// Closure identifier to differentiate the behavior.
		/// </summary>
		public int closureid = 0;
		//
		// Constructor
		//
		
		public SpecialFormClosure(int cid, Environment env, Globals globals) : base(env) {
			// The id is what apply switches on and what getcopy reproduces; env is handed to the
			// base class, and apply reads it back through the inherited env.
			closureid = cid;
		}
		//
		// Method to apply this closure to the expression
		//

		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable retval = null;

			// call is the continuation reached through GenericInternalFunction during flatmap.
			// label picks which step resumes, and state holds the values captured when that
			// function was built.
			switch (label) {
			case 1:
				// Label 1 resumes form id 0 when its exp was CallXOperator. The matched frame
				// extends env, and the result is stored in the static
				// InternalFunction.addjoinresult before SetVariableConditionally reads it back;
				// state[0] is the Globals.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					retval = SetVariableConditionally(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 0:
					// Label 0 resumes FlatMapOverSubexpressions. arg is the frame built from the
					// first operand, and state holds the remaining operands, the environment and
					// globals, in the order of the object array built there.
					retval = BindFrameValue((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
		
			}	
			
			// An unknown label leaves retval null.
			return retval;
		}
		//
		// Method to apply this closure to the arguments
		//
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable retval = null;
			Flowable match = null;
        				
			// Every branch matches args into a frame first; a mismatch leaves match as
			// theEmptyStream and is handled after the switch. An id outside 0 to 4 leaves both
			// match and retval null, so null is returned.
			switch (closureid) {
				case 4:
				// Id 4 takes exactly one argument, bound as OriginalType, and constructs through
				// EvaluateAndDefine.
				match = BindOperandArgument(args, env, globals);
				if (match == KStream.theEmptyStream) {
				} else {
					retval = EvaluateAndDefine(env.adjoin((Frame)match.getHead()), globals);
				}
				break;
			case 1:
				// Id 1 takes exactly one expression and rewrites it through EvaluateBody.
				match = BindSingleValue(args, env, globals);
				if (match == KStream.theEmptyStream) {
				} else {
					retval = EvaluateBody(env.adjoin((Frame)match.getHead()), globals);
				}
				break;
			case 3:
				// Id 3 takes exactly one argument, the new type name, and returns an id 4 closure
				// over it, so constructing takes two applications.
				match = BindSingleArgument(args, env, globals);
				if (match == KStream.theEmptyStream) {
				} else {
					retval = CreateDispatchClosure(env.adjoin((Frame)match.getHead()), globals);
				}
				break;
			case 2:
				// Id 2 needs exactly two arguments and stores the second under a name derived from
				// the first.
				match = BindTwoArguments(args, env, globals);
				if (match == KStream.theEmptyStream) {
				} else {
					retval = ApplyBoundArguments(env.adjoin((Frame)match.getHead()), globals);
				}
				break;
			case 0:
				// Id 0 needs at least three arguments; any extra ones become a segment bound to
				// NewFieldName.
				match = BindThreeArguments(args, env, globals);
				if (match == KStream.theEmptyStream) {
				} else {
					// When exp is CallXOperator, the frame goes through flatmap to call with label
					// 1 instead of being used directly; both paths end in
					// SetVariableConditionally.
					if (exp != MappingSymbols.CallXOperator) {
						retval = SetVariableConditionally(env.adjoin((Frame)match.getHead()), globals);
					} else {
						retval = match.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
					}
				}
				break;
			}	
			// On a failed match the result depends on exp: CallXOperator gets an empty stream, a
			// symbol is returned unchanged, and any other expression raises
			// OutOfTheLanguageException.
			if(match == KStream.theEmptyStream)
			{
				if(exp == MappingSymbols.CallXOperator) 
				{
					retval = KStream.theEmptyStream;
				} else{
					if(exp is SymbolAtom)
					{
						retval = exp;
					} else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			
			return retval;
		}
		//
		// Method to get a copy of this closure
		//
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			// The copy keeps the form id but closes over the given environment, and globals is
			// passed as null.
			return new SpecialFormClosure(this.closureid, env, null);
		}

		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			// The condition holds only for a one-element list, where exp is not nil and its cdr is
			// nil. For (a) it binds NewTypeName to a; for () or (a b) it returns theEmptyStream.
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)) ) {
				cframe = cframe.addBinding(new Binding(MappingSymbols.NewTypeName, (Sexp) exp.car));
				return cframe;
			} else {
			return KStream.theEmptyStream; }
		}

		public Flowable CreateDispatchClosure(Environment env, Globals globals) {
			// The new id 4 closure captures env, which holds NewTypeName, so its later apply can
			// read that binding.
			return new SpecialFormClosure(4, env, globals);
		}

		public Flowable BindOperandArgument(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			// Uses the same one-element check as BindSingleArgument, binding OriginalType.
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)) ) {
				cframe = cframe.addBinding(new Binding(MappingSymbols.OriginalType, (Sexp) exp.car));
				return cframe;
			} else {
			return KStream.theEmptyStream; }
		}

		public Flowable EvaluateAndDefine(Environment env, Globals globals) {
			// Result is defined as ConstructorKeyword applied to a one-element list holding
			// NewTypeName; forceAllSolutions makes the definition run before Result is read below.
			env.defineVariable(MappingSymbols.Result, env.lookupVariable(MappingSymbols.ConstructorKeyword).apply(env.lookupVariable(MappingSymbols.NewTypeName).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			// The operator built by MUtils.the_sexecuting from SetOriginalType and Result is
			// applied to OriginalType and forced for its effect; its own value is discarded, and
			// Result is returned.
			MUtils.the_sexecuting(MappingSymbols.SetOriginalType, env.lookupVariable(MappingSymbols.Result)).apply(env.lookupVariable(MappingSymbols.OriginalType).crossCons(Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(MappingSymbols.Result);
		}

		public Flowable BindSingleValue(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			// Binds the single argument as Expression for EvaluateExpressionBody.
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)) ) {
				cframe = cframe.addBinding(new Binding(MappingSymbols.Expression, (Sexp) exp.car));
				return cframe;
			} else {
			return KStream.theEmptyStream; }
		}

		public Flowable EvaluateBody(Environment env, Globals globals) {
			return EvaluateExpressionBody(env, globals);
		}

		public Flowable EvaluateExpressionBody(Environment env, Globals globals) {
			// Only the head of the Expression value is matched, against the two patterns below in
			// order, with a fallback if neither fits.
			Sexp test = env.lookupVariable(MappingSymbols.Expression).getHead();
			Flowable bindings = null;
			Frame cframe = PairFrame.nil;
			// First pattern: an AmpEquals whose first operand is an AmpDot of x and an AmpId form,
			// followed by exactly one more operand y. It becomes DotKeyword over ArrowRes of x,
			// then CallKeyword of a DotKeyword pairing Id of ExtenderName with Id of a fixed atom
			// string-appended to NewFieldName, then ArrowRes of y. ExtenderName and NewFieldName
			// come from the environment captured by form id 0.
			if ((bindings = ParseExpressionList(test, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) bindings.getHead());
	        	        return env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolX).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.CallKeyword).apply(env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.ExtenderName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.StringAppend).apply(((Sexp) AtomTable.z1107223).crossCons(env.lookupVariable(MappingSymbols.NewFieldName).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolY).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			} else { if ((bindings = ParseSecondClause(test, cframe, env, globals)) != KStream.theEmptyStream) {
				// Second pattern: a lone AmpDot of x and an AmpId form. It becomes DotKeyword over
				// ArrowRes of x and a FuncallKeyword of Id of ExtenderName, a fixed atom and
				// NewFieldName appended, applied to ArrowRes of x again.
				env = env.adjoin((Frame) bindings.getHead());
	        	        return env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolX).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.FuncallKeyword).apply(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.StringAppend).apply(env.lookupVariable(MappingSymbols.ExtenderName).crossCons(((Sexp) AtomTable.m107254).crossCons(env.lookupVariable(MappingSymbols.NewFieldName).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolX).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			} else { bindings = PairFrame.nil;
			env = env.adjoin((Frame) bindings.getHead());
			// Neither pattern matched, so the result is ArrowRes applied to Expression and to the
			// value of WithoutMapArrow called with no arguments.
			return env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.Expression).crossCons(env.lookupVariable(MappingSymbols.WithoutMapArrow).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals); 
			} }
		}

		public Flowable ParseSecondClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Accepts only an AmpDot form and hands its operands on; wfeFunctorCheckExpression
			// yields null for other shapes, which becomes theEmptyStream.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot)) != null) {
				return BindFirstOperand(((Compound) exp).cdr, cframe, env, globals);
			} else {
			return KStream.theEmptyStream; }
		}

		public Flowable BindFirstOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
			// The first operand binds SymbolX. The rest must then hold exactly one element, which
			// ParseTailOperand requires to be an AmpId form.
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolX, (Sexp) exp.car));
				exp = exp.cdr;
			} else {
			return KStream.theEmptyStream; }
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)) ) {
				return ParseTailOperand(exp.car, cframe, env, globals);
			} else {
			return KStream.theEmptyStream; }
		}

		public Flowable ParseTailOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The AmpId form must have exactly one operand, which BindTailValue binds as
			// FieldName.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpId)) != null) {
				return BindTailValue(((Compound) exp).cdr, cframe, env, globals);
			} else {
			return KStream.theEmptyStream; }
		}

		public Flowable BindTailValue(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)) ) {
				cframe = cframe.addBinding(new Binding(MappingSymbols.FieldName, (Sexp) exp.car));
				return cframe;
			} else {
			return KStream.theEmptyStream; }
		}

		public Flowable ParseExpressionList(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Entry to the first pattern: it checks for the AmpEquals functor, then matches that
			// form's operands.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpEquals)) != null) {
				return FlatMapOverSubexpressions(((Compound) exp).cdr, cframe, env, globals);
			} else {
			return KStream.theEmptyStream; }
		}

		public Flowable FlatMapOverSubexpressions(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable first = ParseFirstOperand(exp.car, cframe, env, globals);
				// Matching the first operand gives a stream; flatmap continues each frame through
				// call with label 0, passing the remaining operands, env and globals in the order
				// call unpacks them.
				return first.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			} else {
			// An AmpEquals with no operands fails.
			return KStream.theEmptyStream; }
		}

		public Flowable BindFrameValue(Compound exp, Frame cframe, Environment env, Globals globals) {
			// After the first operand, exactly one operand must remain; it is bound as SymbolY
			// onto the frame from the first operand.
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)) ) {
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolY, (Sexp) exp.car));
				return cframe;
			} else {
			return KStream.theEmptyStream; }
		}

		public Flowable ParseFirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Matches the AmpDot first operand of AmpEquals, in the same way ParseSecondClause
			// does for the second pattern.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot)) != null) {
				return BindPairOperands(((Compound) exp).cdr, cframe, env, globals);
			} else {
			return KStream.theEmptyStream; }
		}

		public Flowable BindPairOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolX, (Sexp) exp.car));
				exp = exp.cdr;
			} else {
			return KStream.theEmptyStream; }
			// After SymbolX, exactly one element must remain, and it must be an AmpId form.
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)) ) {
				return ParseSecondOperand(exp.car, cframe, env, globals);
			} else {
			return KStream.theEmptyStream; }
		}

		public Flowable ParseSecondOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpId)) != null) {
				return BindSecondValue(((Compound) exp).cdr, cframe, env, globals);
			} else {
			return KStream.theEmptyStream; }
		}

		public Flowable BindSecondValue(Compound exp, Frame cframe, Environment env, Globals globals) {
			// The AmpId form's single operand is bound as FieldName.
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)) ) {
				cframe = cframe.addBinding(new Binding(MappingSymbols.FieldName, (Sexp) exp.car));
				return cframe;
			} else {
			return KStream.theEmptyStream; }
		}

		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			{
				// Whatever arguments remain after the three fixed ones, possibly none, are wrapped
				// in a SegmentAtom bound to NewFieldName. For (t f e) the segment is empty; for (t
				// f e n) it holds n.
				return cframe = cframe.addBinding(new Binding(MappingSymbols.NewFieldName, new SegmentAtom(exp, Compound.nil)));
			}
		}

		public Flowable SetVariableConditionally(Environment env, Globals globals) {
			// When EmptySegment applied to NewFieldName answers FALSE, NewFieldName is replaced by
			// SegmentFirst of itself; otherwise it is set to FieldName. Each setVariable is forced
			// so the change happens before the closure below captures env.
			if (env.lookupVariable(MappingSymbols.EmptySegment).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE) {
				 env.setVariable(MappingSymbols.NewFieldName, env.lookupVariable(MappingSymbols.SegmentFirst).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			} else { env.setVariable(MappingSymbols.NewFieldName, env.lookupVariable(MappingSymbols.FieldName)).forceAllSolutions(); }
			// The returned id 1 closure captures this environment, so its rewrites read
			// ExtenderName and the NewFieldName chosen above.
			return new SpecialFormClosure(1, env, globals);
		}

		public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			// Needs exactly two arguments: the first is bound as Exp and the second as MapExp, and
			// any other count fails.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(MappingSymbols.Exp, (Sexp) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.MapExp, (Sexp) exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
			return KStream.theEmptyStream; }
		}

		public Flowable ApplyBoundArguments(Environment env, Globals globals) {
			// CompleteName is defined from GetDotCompleteName of Exp and forced, so it exists
			// before it is looked up as the key below.
			env.defineVariable(MappingSymbols.CompleteName, env.lookupVariable(MappingSymbols.GetDotCompleteName).apply(env.lookupVariable(MappingSymbols.Exp).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			// Puthash is applied to CompleteName, MapsTable and MapExp, and its result is what the
			// form returns.
			return env.lookupVariable(MappingSymbols.Puthash).apply(env.lookupVariable(MappingSymbols.CompleteName).crossCons(env.lookupVariable(MappingSymbols.MapsTable).crossCons(env.lookupVariable(MappingSymbols.MapExp).crossCons(Compound.nil))), null, globals);
		}

		public Flowable BindThreeArguments(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			// Each of the first three arguments is required, bound in turn as ExtenderType,
			// FieldName and ExtenderName; a shorter list fails at the first one missing.
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(MappingSymbols.ExtenderType, (Sexp) exp.car));
				exp = exp.cdr;
			} else {
			return KStream.theEmptyStream; }
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(MappingSymbols.FieldName, (Sexp) exp.car));
				exp = exp.cdr;
			} else {
			return KStream.theEmptyStream; }
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(MappingSymbols.ExtenderName, (Sexp) exp.car));
				exp = exp.cdr;
			} else {
			return KStream.theEmptyStream; }
			// The remaining list, which may be nil, becomes the NewFieldName segment.
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		// 
		// End of class
		//
	}
}
