/*
 * Matches s-expression forms against fixed functor shapes and turns each successful match into
 * frames of variable bindings, returned as Flowable streams; a failed match returns the shared
 * empty stream. The methods work in chains. A Process method checks the functor with
 * WfeHelper.wfeFunctorCheckExpression, a Bind method checks the argument count and adds bindings
 * to the frame, and a list walker flatmaps the first element's frames into a
 * GenericInternalFunction that carries the rest of the list. Alternatives are merged with
 * interleave, and BuildEvaluationPlan assembles a term from values looked up in the environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
	public partial class StreamClosure : ClosureAtom
	{
		
		/// <summary>
		/// Records the whole expression under Decl. It then flatmaps the resulting frame through a
		/// GenericInternalFunction that captures exp, env and globals; a Frame is itself a
		/// Flowable, so the frame is the stream being mapped.
		/// </summary>
		public Flowable BindAndEvaluate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable dynamic__X1;
			cframe = cframe.addBinding(new Binding(ParserSymbols.Decl, ((Flowable) exp)));
			dynamic__X1 = cframe;
			return dynamic__X1.flatmap(new GenericInternalFunction(this, 20, new object[] {exp, env, globals}));
		}
		public Flowable EvaluateInterleaved2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateAndInterleave(exp, cframe, env, globals);
		}
		/// <summary>
		/// Runs the VariableList match on exp and interleaves its frames with a GenericPromise that
		/// holds exp, the frame as received (kept in cframe0), env and globals.
		/// </summary>
		public Flowable EvaluateAndInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			Frame cframe0 = cframe;
			Flowable flowable;
			flowable = ProcessSequenceForm(exp, cframe, env, globals);
			return flowable.interleave(new GenericPromise(this, 19, new object[] {exp, cframe0, env, globals}));
		}
		public Flowable ProcessCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ProcessFunctorCall(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts only an expression headed by VariableKeyword. A non-null check result is treated
		/// as a compound whose cdr is the argument list, and any other shape yields the empty
		/// stream.
		/// </summary>
		public Flowable ProcessFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) ParserSymbols.VariableKeyword))) != null)
			{
				return EvaluateArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Walks the argument list: frames from matching the first element as a VarKeyword form are
		/// flatmapped into a GenericInternalFunction carrying the remaining elements. An empty list
		/// gives the empty stream, so a VariableKeyword form with no arguments produces no frames
		/// rather than the unchanged frame.
		/// </summary>
		public Flowable EvaluateArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable flowable;
				flowable = ProcessBindingForm(exp.car, cframe, env, globals);
				return flowable.flatmap(new GenericInternalFunction(this, 18, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches only a list of exactly one element, because the condition rejects nil and any
		/// list whose cdr is not nil. For (t) it binds VarType to t and returns the frame; () or (t
		/// u) give the empty stream.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.VarType, ((Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ProcessBindingForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) ParserSymbols.VarKeyword))) != null)
			{
				return BindTwoArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Expects exactly two arguments: the first is bound as VarName, and the second must be an
		/// InitValue form. For (x (InitValue e)) the frame ends up with VarName = x and Expr = e;
		/// zero, one or three arguments give the empty stream.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool dynamic__X1;
			dynamic__X1 = exp == Compound.nil;

			if (!dynamic__X1)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.VarName, ((Flowable) exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// After the first element is consumed, exp must hold exactly one more element.
			dynamic__X1 = exp == Compound.nil || !(exp.cdr == Compound.nil);
			if (!dynamic__X1)
			{
				return ProcessAssignmentForm(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ProcessAssignmentForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) ParserSymbols.InitValue))) != null)
			{
				return BindSingleValue(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Expr to the sole argument of the InitValue form; any other count yields the empty
		/// stream.
		/// </summary>
		public Flowable BindSingleValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Expr, ((Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Outer VariableList form. Its single argument must in turn be a VariableKeyword form,
		/// whose elements EvaluateSequenceItems matches one by one.
		/// </summary>
		public Flowable ProcessSequenceForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) ParserSymbols.VariableList))) != null)
			{
				return ProcessSequenceTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Only one argument is allowed, so (VariableList a b) produces no frames.
		/// </summary>
		public Flowable ProcessSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				return ProcessSequenceItem(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ProcessSequenceItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) ParserSymbols.VariableKeyword))) != null)
			{
				return EvaluateSequenceItems(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Follows the same walk as EvaluateArguments, but each element goes through
		/// ProcessConditionalForm. The frames are flatmapped into a GenericInternalFunction with a
		/// different index, carrying the rest of the list.
		/// </summary>
		public Flowable EvaluateSequenceItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable flowable;
				flowable = ProcessConditionalForm(exp.car, cframe, env, globals);
				return flowable.flatmap(new GenericInternalFunction(this, 17, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds VarType to the sole element of a one-element list, under the same rule as
		/// BindFirstArgument.
		/// </summary>
		public Flowable BindLastArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.VarType, ((Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ProcessConditionalForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) ParserSymbols.VarKeyword))) != null)
			{
				return BindConditionalPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Uses the same two-argument shape as BindTwoArguments: VarName comes from the first
		/// element, and the second must be an InitValue form handled by ProcessConditionalBranch.
		/// </summary>
		public Flowable BindConditionalPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool dynamic__X1;
			dynamic__X1 = exp == Compound.nil;

			if (!dynamic__X1)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.VarName, ((Flowable) exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			dynamic__X1 = exp == Compound.nil || !(exp.cdr == Compound.nil);
			if (!dynamic__X1)
			{
				return ProcessConditionalBranch(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ProcessConditionalBranch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) ParserSymbols.InitValue))) != null)
			{
				return BindConditionalValue(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Expr to the only argument; anything but a one-element list yields the empty
		/// stream.
		/// </summary>
		public Flowable BindConditionalValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Expr, ((Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Builds a term by looking up symbols in env and nesting apply, crossCons and crossAppend
		/// calls. All lookups happen before any combining, and SeqKeyword is looked up twice
		/// because it is applied at two nesting levels.
		/// </summary>
		public Flowable BuildEvaluationPlan(Environment env, Globals globals)
		{
			Flowable pC__B1__Subgen0;
			Flowable pC__B1__Subgen0_1;
			Flowable pC__B1__Subgen0_2;
			Flowable pC__B1__Subgen0_3;
			Flowable pC__B1__Subgen0_4;
			Flowable pC__B1__Subgen0_5;
			Flowable pC__B1__Subgen0_6;
			Flowable pC__B1__Subgen0_7;
			Flowable pC__B1__Subgen0_8;
			Flowable pC__B1__Subgen0_9;
			Flowable pC__B1__Subgen0_10;
			Flowable pC__B1__Subgen0_11;
			Flowable pC__B1__Subgen0_12;
			Compound pC__B1__Subgen0_14;
			pC__B1__Subgen0 = env.lookupVariable(ParserSymbols.DiscardVariables);
			pC__B1__Subgen0_1 = env.lookupVariable(ParserSymbols.SeqKeyword);
			pC__B1__Subgen0_2 = env.lookupVariable(ParserSymbols.S1);
			pC__B1__Subgen0_3 = env.lookupVariable(ParserSymbols.Decl);
			pC__B1__Subgen0_4 = env.lookupVariable(ParserSymbols.S2);
			pC__B1__Subgen0_5 = env.lookupVariable(ParserSymbols.CaretKeyword);
			pC__B1__Subgen0_6 = env.lookupVariable(ParserSymbols.Sch);
			pC__B1__Subgen0_7 = env.lookupVariable(ParserSymbols.Structure);
			pC__B1__Subgen0_8 = env.lookupVariable(ParserSymbols.St1);
			pC__B1__Subgen0_9 = env.lookupVariable(ParserSymbols.SeqKeyword);
			pC__B1__Subgen0_10 = env.lookupVariable(ParserSymbols.S3);
			pC__B1__Subgen0_11 = env.lookupVariable(ParserSymbols.EqualsKeyword);
			pC__B1__Subgen0_12 = env.lookupVariable(ParserSymbols.IdKeyword);
			// The one-element list holding UnderscoreSeparator is created on the first call and
			// stored in UsingDefaultsTable.UsingsCompoundSlot3, so later calls reuse the same
			// compound.
			if (((Compound) UsingDefaultsTable.UsingsCompoundSlot3) != null)
				pC__B1__Subgen0_14 = UsingDefaultsTable.UsingsCompoundSlot3;
			else
			{
				pC__B1__Subgen0_14 = new Compound(UsingDefaultsTable.UnderscoreSeparator, (Compound) Compound.nil);
				UsingDefaultsTable.UsingsCompoundSlot3 = pC__B1__Subgen0_14;
			}
			// Reading from the innermost call outward: IdKeyword is applied to the cached list,
			// and the result is paired with Assign1 and passed to EqualsKeyword. Each outer level
			// then appends or conses further looked-up values before applying the next function.
			// The chain ends with DiscardVariables applied to a one-element list, and every apply
			// passes null as its second argument.
			return pC__B1__Subgen0.apply(pC__B1__Subgen0_1.apply(pC__B1__Subgen0_2.crossAppend(pC__B1__Subgen0_3.crossCons(pC__B1__Subgen0_4.crossAppend(pC__B1__Subgen0_5.apply(pC__B1__Subgen0_6.crossCons(pC__B1__Subgen0_7.apply(pC__B1__Subgen0_8.crossAppend(pC__B1__Subgen0_9.apply(pC__B1__Subgen0_10.crossAppend(pC__B1__Subgen0_11.apply(pC__B1__Subgen0_12.apply(pC__B1__Subgen0_14, null, globals).crossCons(env.lookupVariable(ParserSymbols.Assign1).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.S4).crossAppend(Compound.nil))), null, globals).crossCons(env.lookupVariable(ParserSymbols.St2).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.S5).crossAppend(Compound.nil))))), null, globals).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Starts from PairFrame.nil, so no caller bindings reach EvaluateDisjunction.
		/// </summary>
		public Flowable EvaluateInEmptyFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame;
			frame = PairFrame.nil;
			return EvaluateDisjunction(exp, frame, env, globals);
		}
		/// <summary>
		/// Tries the first element of exp and pairs it with a FALSE-marked alternative from
		/// BindMarkedValue. For a nil exp the marked compound is (FALSE), and BindMarkedValue binds
		/// IsScoped and then finds nothing after it, so the result is the empty stream.
		/// </summary>
		public Flowable EvaluateDisjunction(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable fs;
			bool dynamic__X1;
			dynamic__X1 = Compound.nil != exp;

			if (!dynamic__X1)
				return BindMarkedValue(new Compound(Globals.FALSE, exp), cframe, env, globals);
			else
			{
				fs = EvaluateSubexpression(exp.car, cframe, env, globals);
				// If the first element yields the shared empty stream object, only the
				// FALSE-marked alternative is returned.
				dynamic__X1 = fs != KStream.theEmptyStream;
				if (!dynamic__X1)
					return BindMarkedValue(new Compound(Globals.FALSE, exp), cframe, env, globals);
				else
				{
					// Otherwise, frames from the first element are flatmapped into a
					// GenericInternalFunction carrying the whole exp and interleaved with the
					// FALSE-marked alternative. That alternative is computed here, before
					// interleave is called, and is cast to Forzable.
					return fs.flatmap(new GenericInternalFunction(this, 15, new object[] {exp, env, globals})).interleave(((Forzable) BindMarkedValue(new Compound(Globals.FALSE, exp), cframe, env, globals)));
				}
			}
		}

		/// <summary>
		/// Matches exp against the frame, then hands the matched frames to EvaluateFrames.
		/// </summary>
		public Flowable EvaluateSubexpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateFrames(MatchSubexpression(exp, cframe, env, globals), env, globals);
		}

		/// <summary>
		/// Binds IsScoped to the marker at the head of exp and requires exactly one element after
		/// it. With (FALSE e) it binds IsScoped = FALSE, evaluates e through EvaluateOperand and
		/// flatmaps each frame into a GenericInternalFunction carrying only env and globals. With
		/// (FALSE) or (FALSE e f) the result is the empty stream, so a disjunction list of two or
		/// more elements gets no frames from this alternative.
		/// </summary>
		public Flowable BindMarkedValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool dynamic__X1;
			dynamic__X1 = exp == Compound.nil;

			if (!dynamic__X1)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.IsScoped, ((Flowable) exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			dynamic__X1 = exp == Compound.nil || !(exp.cdr == Compound.nil);
			if (!dynamic__X1)
			{
				Flowable flowable;
				flowable = EvaluateOperand(exp.car, cframe, env, globals);
				return flowable.flatmap(new GenericInternalFunction(this, 14, new object[] {env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluatePlan(Environment env, Globals globals)
		{
			return Evaluate(env, globals);
		}
		/// <summary>
		/// Passes the operand and the current frame unchanged to BindClauseList.
		/// </summary>
		public Flowable EvaluateOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return BindClauseList(exp, cframe, env, globals);
		}
	}
}
