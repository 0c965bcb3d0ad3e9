/*
 * Implements five rewrite rules in one closure type. Each rule matches its argument list against a
 * fixed nested pattern, collecting variable bindings in frames, then builds a replacement
 * expression from those bindings. apply picks the rule by closureid (0 to 4), runs that rule's
 * matcher to get a stream of frames, and builds either one result from the first frame or, when
 * exp is CallXOperatorSymbol, one result per frame through flatmap. Where a matching step must
 * continue after a sub-match, it packs the remaining list, env and globals into an object array
 * with a numbered label; call later dispatches that label to the next method. When nothing
 * matches, apply returns the empty stream, returns exp if it is a symbol, or throws
 * OutOfTheLanguageException.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_usbotgpsnbujpot_mtq
{
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.matcher;

	/// <summary>
	/// Every behaviour of this closure comes from closureid and from the label numbers that call
	/// dispatches. Label numbers are shared by all five rules, so each must stay unique in the
	/// class. Each label must also agree with the array layout packed by the method that creates
	/// it.
	/// </summary>
	[Serializable]
	public class StreamClosure : ClosureAtom
	{
		/// <summary>
		/// Matcher for rule 3. The first argument must match (Properties Slot0... (FormAt X1 Y1
		/// Width1 Height1) Slot1...). For each frame that produces, label 35 matches the remaining
		/// arguments. An empty argument list gives the empty stream.
		/// </summary>
		public Flowable EvaluateOperands(Compound exp, Environment env, Globals globals)
		{
			// Matching starts from the empty frame, so each apply call sees only the bindings this
			// rule makes.
			Frame values = PairFrame.nil;

			if (exp != Compound.nil)
			{
				Flowable values_3 = this.EvaluateSeventhFunctor(exp.car, values, env, globals);

				StreamClosure closure = this;

				// Case 35 in call casts state back as (rest of args, env, globals), so the order
				// of these three slots must match it.
				int state = 35;
				object[] st = new object[3];
				st[0] = exp.cdr;
				st[1] = env;
				st[2] = globals;

				// flatmap hands each frame from the first argument's match to call as arg. Every
				// way the first argument matched is therefore carried into the match of the
				// remaining arguments.
				return values_3.flatmap(new GenericInternalFunction(closure, state, st));
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Second argument of rule 3. It must be a Components form whose match extends cframe.
		/// Label 34 then checks the remaining arguments against the Events value bound inside that
		/// form.
		/// </summary>
		public Flowable EvaluateOperandsInFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable result = this.EvaluateFunctorOperand(exp.car, cframe, env, globals);

				StreamClosure closure = this;

				int state = 34;
				object[] st = new object[3];
				st[0] = exp.cdr;
				st[1] = env;
				st[2] = globals;

				return result.flatmap(new GenericInternalFunction(closure, state, st));
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Keeps the frame unchanged only when exactly one argument remains and it equalp the first
		/// value of the Events binding. So the third argument of a rule-3 call must repeat the last
		/// operand of the inner FormGrid. No argument, two or more arguments, or a different value
		/// all give the empty stream.
		/// </summary>
		public Flowable BindSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && cframe.getBinding(GeneratorSymbols.EventsSymbol).firstValue().equalp(exp.car))
			{
				return cframe;
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// A null result from wfeFunctorCheckExpression rejects the expression. Otherwise the
		/// result is cast to Compound and its cdr, the operands without the functor, is matched
		/// further. The other Evaluate...Functor methods below follow the same check.
		/// </summary>
		public Flowable EvaluateFunctorOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.ComponentsSymbol)) != null)
			{
				return this.EvaluateOperandsTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Components must have exactly one operand, and that operand is matched as a FormFields
		/// form. Zero operands, or two or more, give no match.
		/// </summary>
		public Flowable EvaluateOperandsTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return this.EvaluateSecondFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Only a FormFields form is accepted here. Its operands are searched for a FormGrid
		/// element, with Slot2 before it and Slot5 after it.
		/// </summary>
		public Flowable EvaluateSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.FormFieldsSymbol)) != null)
			{
				return this.ExpandSegmentOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Starts the scan with the segment start and the scan position on the same element, so
		/// Slot2 first spans nothing.
		/// </summary>
		public Flowable ExpandSegmentOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.ExpandSegmentLoop(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches Slot2... (FormGrid ...) Slot5... by trying each position in turn as the FormGrid
		/// element. Slot2 spans from iseg up to, but not including, exp. Example with operands (a b
		/// (FormGrid ...) c): the attempts at a and b fail and widen Slot2 to (a b). The attempt at
		/// the FormGrid element yields frames, and Slot5 is then bound to (c).
		/// </summary>
		public Flowable ExpandSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// ocframe keeps the frame without the Slot2 binding, so a resumed scan can bind a
			// fresh SegmentAtom on it.
			Frame ocframe = cframe;
			Flowable values_2 = null;

			// The loop and the frame bound below share this one atom, and setEnd changes it in
			// place. The Slot2 binding in cframe therefore widens as exp advances, without
			// building a new frame each step.
			SegmentAtom segAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(GeneratorSymbols.Slot2Symbol, segAtom));

			while (exp != Compound.nil)
			{
				// The first position that yields any frame ends the loop here. Later positions are
				// not scanned now but handed to the promise below.
				if ((values_2 = this.EvaluateSegmentTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable matches = values_2;

					StreamClosure closure = this;

					// Label 33 restarts this method one element past exp, from the original frame
					// and with its own SegmentAtom. Frames already produced keep their Slot2 span,
					// and later FormGrid positions are explored only through the interleaved
					// promise.
					int state = 33;
					object[] st = new object[5];
					st[0] = exp;
					st[1] = iseg;
					st[2] = ocframe;
					st[3] = env;
					st[4] = globals;

					return matches.interleave(
						new GenericPromise(closure, state, st));
				}

				// Advancing exp and then calling setEnd keeps Slot2 ending just before the element
				// tried next.
				exp = exp.cdr;
				segAtom.setEnd(exp);
			}

			// Reached only when every position failed. exp is nil here, so EvaluateSegmentTail
			// returns the empty stream.
			return this.EvaluateSegmentTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// Tries exp.car as the FormGrid element. For each frame that produces, label 32 binds
		/// everything after that element to Slot5.
		/// </summary>
		public Flowable EvaluateSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable newframes = this.EvaluateThirdFunctor(exp.car, cframe, env, globals);

				StreamClosure closure = this;

				int state = 32;
				object[] st = new object[3];
				st[0] = exp.cdr;
				st[1] = env;
				st[2] = globals;

				return newframes.flatmap(new GenericInternalFunction(closure, state, st));
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The last segment of the pattern takes the whole rest of the list, so this step never
		/// rejects a frame.
		/// </summary>
		public Flowable ExpandSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindSegmentOperands(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Slot5 to a SegmentAtom running from exp to the end of the list; iseg is not
		/// consulted. An empty rest gives an empty segment, which still counts as a match.
		/// </summary>
		public Flowable BindSegmentOperands(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(GeneratorSymbols.Slot5Symbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// FormGrid operands are matched by position. The first must be a Properties form; then,
		/// through labels 31 and 30, a FormFields form and exactly one more operand must follow.
		/// </summary>
		public Flowable EvaluateThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.FormGridSymbol)) != null)
			{
				return this.EvaluateThirdOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// An empty FormGrid gives no match. Otherwise the first operand must match the inner
		/// Properties pattern before the remaining operands are checked under label 31.
		/// </summary>
		public Flowable EvaluateThirdOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable newframes = this.EvaluateFifthFunctor(exp.car, cframe, env, globals);

				StreamClosure closure = this;

				int state = 31;
				object[] st = new object[3];
				st[0] = exp.cdr;
				st[1] = env;
				st[2] = globals;

				return newframes.flatmap(new GenericInternalFunction(closure, state, st));
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The second FormGrid operand must be a FormFields form. Label 30 then requires exactly
		/// one operand after it.
		/// </summary>
		public Flowable EvaluateFourthOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable newframes = this.EvaluateFourthFunctor(exp.car, cframe, env, globals);

				StreamClosure closure = this;

				int state = 30;
				object[] st = new object[3];
				st[0] = exp.cdr;
				st[1] = env;
				st[2] = globals;

				return newframes.flatmap(new GenericInternalFunction(closure, state, st));
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds Events to the last FormGrid operand, which BindSingleOperand later compares with
		/// the third call argument. Zero remaining operands, or two or more, reject the frame.
		/// </summary>
		public Flowable BindSingleOperandFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.EventsSymbol, exp.car));

				return cframe;
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The grid's own FormFields form. All its operands go to Fields, with no element test, so
		/// any content matches.
		/// </summary>
		public Flowable EvaluateFourthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.FormFieldsSymbol)) != null)
			{
				return this.ExpandFourthSegment(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		public Flowable ExpandFourthSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.ExpandFourthSegmentLoop(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Fields to every operand of the inner FormFields form, from exp to the end.
		/// BuildJoinStreamPlan maps a rule-4 closure over this segment.
		/// </summary>
		public Flowable ExpandFourthSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(GeneratorSymbols.FieldsSymbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// The grid's Properties form. Its operands must contain a FormAt with four operands, with
		/// Slot3 before it and Slot4 after it.
		/// </summary>
		public Flowable EvaluateFifthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.PropertiesSymbol)) != null)
			{
				return this.EvaluateFifthOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateFifthOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.ExpandFifthSegmentLoop(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same scan as ExpandSegmentLoop, over the grid's Properties operands. Slot3 grows from
		/// iseg up to exp while each element is tried as the four-operand FormAt. Label 29 resumes
		/// at the next element only on demand, from the frame saved in ocframe.
		/// </summary>
		public Flowable ExpandFifthSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame ocframe = cframe;
			Flowable values_3 = null;

			SegmentAtom segAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(GeneratorSymbols.Slot3Symbol, segAtom));

			while (exp != Compound.nil)
			{
				// The scan stops at the first element that yields frames. Elements before it stay
				// in the shared Slot3 atom.
				if ((values_3 = this.EvaluateFifthSegmentTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable matches = values_3;

					StreamClosure closure = this;

					// The five-slot layout (exp, iseg, ocframe, env, globals) is what case 29
					// casts back; it restarts at exp.cdr.
					int state = 29;
					object[] st = new object[5];
					st[0] = exp;
					st[1] = iseg;
					st[2] = ocframe;
					st[3] = env;
					st[4] = globals;

					return matches.interleave(
						new GenericPromise(closure, state, st));
				}

				exp = exp.cdr;
				segAtom.setEnd(exp);
			}

			// exp is nil here, so this returns the empty stream.
			return this.EvaluateFifthSegmentTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// Tries exp.car as the four-operand FormAt. For each frame, label 28 binds the elements
		/// after it to Slot4.
		/// </summary>
		public Flowable EvaluateFifthSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable newframes = this.EvaluateSixthFunctor(exp.car, cframe, env, globals);

				StreamClosure closure = this;

				int state = 28;
				object[] st = new object[3];
				st[0] = exp.cdr;
				st[1] = env;
				st[2] = globals;

				return newframes.flatmap(new GenericInternalFunction(closure, state, st));
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		public Flowable ExpandSixthSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.ExpandSixthSegmentLoop(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Slot4 to the rest of the grid's Properties list from exp to its end; an empty rest
		/// still matches.
		/// </summary>
		public Flowable ExpandSixthSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(GeneratorSymbols.Slot4Symbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// FormAt inside the grid. Its operand count is checked in BindFourOperands.
		/// </summary>
		public Flowable EvaluateSixthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.FormAtSymbol)) != null)
			{
				return this.BindFourOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly four operands and binds them in order to X2, Y2, Width2 and Height2.
		/// Each addBinding returns the extended frame that the next binding builds on. Example:
		/// operands (1 2 30 10) give X2=1, Y2=2, Width2=30, Height2=10. Two operands, such as (1
		/// 2), give the empty stream.
		/// </summary>
		public Flowable BindFourOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.X2Symbol, exp.car));

				exp = exp.cdr;

				cframe = cframe.addBinding(new Binding(GeneratorSymbols.Y2Symbol, exp.car));

				exp = exp.cdr;

				cframe = cframe.addBinding(new Binding(GeneratorSymbols.Width2Symbol, exp.car));

				exp = exp.cdr;

				cframe = cframe.addBinding(new Binding(GeneratorSymbols.Height2Symbol, exp.car));

				exp = exp.cdr;

				return cframe;
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Outer Properties form, the first rule-3 argument. Its four-operand FormAt supplies X1
		/// through Height1, with Slot0 before it and Slot1 after it.
		/// </summary>
		public Flowable EvaluateSeventhFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.PropertiesSymbol)) != null)
			{
				return this.EvaluateSeventhOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateSeventhOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.ExpandSeventhSegmentLoop(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same scan again, this time for Slot0 over the outer Properties operands. Label 27
		/// resumes one element past the matched position.
		/// </summary>
		public Flowable ExpandSeventhSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame ocframe = cframe;
			Flowable values_3 = null;

			SegmentAtom segAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(GeneratorSymbols.Slot0Symbol, segAtom));

			while (exp != Compound.nil)
			{
				// Any element that is not a four-operand FormAt fails here and is absorbed into
				// Slot0 by setEnd below.
				if ((values_3 = this.EvaluateSeventhSegmentTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable matches = values_3;

					StreamClosure closure = this;

					int state = 27;
					object[] st = new object[5];
					st[0] = exp;
					st[1] = iseg;
					st[2] = ocframe;
					st[3] = env;
					st[4] = globals;

					return matches.interleave(
						new GenericPromise(closure, state, st));
				}

				exp = exp.cdr;
				segAtom.setEnd(exp);
			}

			return this.EvaluateSeventhSegmentTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// Tries exp.car as the outer FormAt. Label 26 then binds the elements after it to Slot1.
		/// </summary>
		public Flowable EvaluateSeventhSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable newframes = this.EvaluateEighthFunctor(exp.car, cframe, env, globals);

				StreamClosure closure = this;

				int state = 26;
				object[] st = new object[3];
				st[0] = exp.cdr;
				st[1] = env;
				st[2] = globals;

				return newframes.flatmap(new GenericInternalFunction(closure, state, st));
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		public Flowable ExpandEighthSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.ExpandEighthSegmentLoop(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Slot1 to the remainder of the outer Properties list; always succeeds.
		/// </summary>
		public Flowable ExpandEighthSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(GeneratorSymbols.Slot1Symbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// A FormAt in the outer Properties; exactly four operands are needed below.
		/// </summary>
		public Flowable EvaluateEighthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.FormAtSymbol)) != null)
			{
				return this.BindFourOperandsEighth(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds the four operands in order to X1, Y1, Width1 and Height1; any other length gives
		/// the empty stream. BuildJoinStreamPlan also reads Width1 and Height1 as the grid size
		/// when GenerateAbstractGridFlag is set.
		/// </summary>
		public Flowable BindFourOperandsEighth(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.X1Symbol, exp.car));

				exp = exp.cdr;

				cframe = cframe.addBinding(new Binding(GeneratorSymbols.Y1Symbol, exp.car));

				exp = exp.cdr;

				cframe = cframe.addBinding(new Binding(GeneratorSymbols.Width1Symbol, exp.car));

				exp = exp.cdr;

				cframe = cframe.addBinding(new Binding(GeneratorSymbols.Height1Symbol, exp.car));

				exp = exp.cdr;

				return cframe;
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Rebuilds the rule-3 input from the bindings in env as (Form (Properties Slot0... (FormAt
		/// X1 Y1 Width1 Height1) Slot1...) (Components (FormFields Slot2... (FormGrid (Properties
		/// Slot3... A Slot4...) (GridColumns ...) Events) Slot5...)) Events). Segment variables are
		/// spliced in with crossAppend and single values added with crossCons. Each form is made by
		/// looking up its functor symbol in env and calling apply on it with a null exp.
		/// </summary>
		public Flowable BuildJoinStreamPlan(Environment env, Globals globals)
		{
			// A depends on GenerateAbstractGridFlag. When its head is Globals.FALSE, the grid
			// keeps (FormAt X2 Y2 Width2 Height2). Otherwise it becomes (FormAt 0 0 Width1
			// Height1), taking the outer form's size at the origin. The grid's FormFields operand
			// is replaced by GridColumns, whose operands are spliced from MapSegment applied to a
			// new rule-4 closure and Fields.
			return env.lookupVariable(GeneratorSymbols.FormSymbol).apply(
				env.lookupVariable(GeneratorSymbols.PropertiesSymbol).apply(
					env.lookupVariable(GeneratorSymbols.Slot0Symbol).crossAppend(
						env.lookupVariable(GeneratorSymbols.FormAtSymbol).apply(
							env.lookupVariable(GeneratorSymbols.X1Symbol).crossCons(
								env.lookupVariable(GeneratorSymbols.Y1Symbol).crossCons(
									env.lookupVariable(GeneratorSymbols.Width1Symbol).crossCons(
										env.lookupVariable(GeneratorSymbols.Height1Symbol).crossCons(Compound.nil)))),
							null, globals).crossCons(
							env.lookupVariable(GeneratorSymbols.Slot1Symbol).crossAppend(Compound.nil))),
					null, globals).crossCons(
				env.lookupVariable(GeneratorSymbols.ComponentsSymbol).apply(
					env.lookupVariable(GeneratorSymbols.FormFieldsSymbol).apply(
						env.lookupVariable(GeneratorSymbols.Slot2Symbol).crossAppend(
							env.lookupVariable(GeneratorSymbols.FormGridSymbol).apply(
								env.lookupVariable(GeneratorSymbols.PropertiesSymbol).apply(
									env.lookupVariable(GeneratorSymbols.Slot3Symbol).crossAppend(
										(env.lookupVariable(GeneratorSymbols.GenerateAbstractGridFlag).getHead() == Globals.FALSE ? env.lookupVariable(GeneratorSymbols.FormAtSymbol).apply(
											env.lookupVariable(GeneratorSymbols.X2Symbol).crossCons(
												env.lookupVariable(GeneratorSymbols.Y2Symbol).crossCons(
													env.lookupVariable(GeneratorSymbols.Width2Symbol).crossCons(
														env.lookupVariable(GeneratorSymbols.Height2Symbol).crossCons(Compound.nil)))),
											null, globals) : env.lookupVariable(GeneratorSymbols.FormAtSymbol).apply(
											((Sexp)LiteralConstants.ZeroInteger).crossCons(
												((Sexp)LiteralConstants.ZeroInteger).crossCons(
													env.lookupVariable(GeneratorSymbols.Width1Symbol).crossCons(
														env.lookupVariable(GeneratorSymbols.Height1Symbol).crossCons(Compound.nil)))),
											null, globals)).crossCons(
											env.lookupVariable(GeneratorSymbols.Slot4Symbol).crossAppend(Compound.nil))),
									null, globals).crossCons(
									env.lookupVariable(GeneratorSymbols.GridColumnsSymbol).apply(
										env.lookupVariable(GeneratorSymbols.MapSegmentSymbol).apply(
											new StreamClosure(4, env, globals).crossCons(
												env.lookupVariable(GeneratorSymbols.FieldsSymbol).crossCons(
													(Compound.nil))), null, globals).crossAppend(Compound.nil),
										null, globals).crossCons(
										env.lookupVariable(GeneratorSymbols.EventsSymbol).crossCons(
											(Compound.nil)))),
								null, globals).crossCons(
								env.lookupVariable(GeneratorSymbols.Slot5Symbol).crossAppend(Compound.nil))),
						null, globals).crossCons(Compound.nil),
					null, globals).crossCons(
					env.lookupVariable(GeneratorSymbols.EventsSymbol).crossCons(
						(Compound.nil)))),
				null, globals);
		}

		/// <summary>
		/// Matcher for rule 4. It takes exactly one argument, matched from the empty frame. Zero
		/// arguments, or two or more, give the empty stream.
		/// </summary>
		public Flowable EvaluateHeadOperand(Compound exp, Environment env, Globals globals)
		{
			Frame values = PairFrame.nil;

			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return this.EvaluateCheckedOperand(exp.car, values, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// A null result from wfeCheckExpression rejects the argument. Otherwise the result is cast
		/// to Compound and its head is tested.
		/// </summary>
		public Flowable EvaluateCheckedOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return this.ExpandOperandPair((Compound) exp, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The head must be FormTextBoxSymbol itself, or a typed expression whose expression equalp
		/// it. An empty compound and any other head give the empty stream. On success the head is
		/// dropped and all operands go to Slot.
		/// </summary>
		public Flowable ExpandOperandPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// loopVarBool first records whether the list is empty, then is reused for the head
			// test.
			bool loopVarBool = exp == Compound.nil;

			if (!loopVarBool)
			{
				loopVarBool = exp.car.equalp(GeneratorSymbols.FormTextBoxSymbol) || exp.car.typedExpressionp() && exp.car.getExpression().equalp(GeneratorSymbols.FormTextBoxSymbol);

				if (!loopVarBool)
				{
					return KStream.theEmptyStream;
				}

				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			return this.BindOperandSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Slot to all operands of the text box; succeeds even when there are none.
		/// </summary>
		public Flowable BindOperandSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(GeneratorSymbols.SlotSymbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Rule 4 result, (FormGridColumn Slot...): the operands are kept and only the head is
		/// replaced. Example: (FormTextBox a b) becomes (FormGridColumn a b).
		/// </summary>
		public Flowable ApplyJoinStream(Environment env, Globals globals)
		{
			return env.lookupVariable(GeneratorSymbols.FormGridColumnSymbol).apply(
				env.lookupVariable(GeneratorSymbols.SlotSymbol).crossAppend(Compound.nil), null, globals);
		}

		/// <summary>
		/// Matcher for rule 2. The first argument must be a Properties form containing (FormAt X Y)
		/// and, after it, (FormText Text). Label 23 then requires exactly one more argument, a
		/// FormEvents form.
		/// </summary>
		public Flowable EvaluateNinthOperands(Compound exp, Environment env, Globals globals)
		{
			Frame values = PairFrame.nil;

			if (exp != Compound.nil)
			{
				Flowable values_3 = this.EvaluateTenthFunctor(exp.car, values, env, globals);

				StreamClosure closure = this;

				int state = 23;
				object[] st = new object[3];
				st[0] = exp.cdr;
				st[1] = env;
				st[2] = globals;

				return values_3.flatmap(new GenericInternalFunction(closure, state, st));
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Exactly one argument may follow the Properties form; any other count gives no match.
		/// </summary>
		public Flowable ExpandNinthOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return this.EvaluateNinthFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Only a FormEvents form is accepted, and all of its operands are taken.
		/// </summary>
		public Flowable EvaluateNinthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.FormEventsSymbol)) != null)
			{
				return this.ExpandNinthSegment(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		public Flowable ExpandNinthSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.ExpandNinthSegmentLoop(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Slot3 to every FormEvents operand. This is a separate frame chain from rule 3's
		/// Slot3, since each apply call starts from PairFrame.nil.
		/// </summary>
		public Flowable ExpandNinthSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(GeneratorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// The rule-2 Properties form. It is scanned for a two-operand FormAt (Slot0 before it),
		/// then for a FormText (Slot1 between, Slot2 after).
		/// </summary>
		public Flowable EvaluateTenthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.PropertiesSymbol)) != null)
			{
				return this.EvaluateTenthOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateTenthOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.ExpandTenthSegmentLoop(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same segment scan as in rule 3, binding Slot0 to the elements before the two-operand
		/// FormAt. Label 22 resumes past the matched position.
		/// </summary>
		public Flowable ExpandTenthSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame ocframe = cframe;
			Flowable values_3 = null;

			SegmentAtom segAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(GeneratorSymbols.Slot0Symbol, segAtom));

			while (exp != Compound.nil)
			{
				if ((values_3 = this.EvaluateTenthSegmentTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable matches = values_3;

					StreamClosure closure = this;

					int state = 22;
					object[] st = new object[5];
					st[0] = exp;
					st[1] = iseg;
					st[2] = ocframe;
					st[3] = env;
					st[4] = globals;

					return matches.interleave(
						new GenericPromise(closure, state, st));
				}

				exp = exp.cdr;
				segAtom.setEnd(exp);
			}

			return this.EvaluateTenthSegmentTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// Tries exp.car as (FormAt X Y). Label 21 then starts a second scan over the elements
		/// after it.
		/// </summary>
		public Flowable EvaluateTenthSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable newframes = this.EvaluateEleventhFunctor(exp.car, cframe, env, globals);

				StreamClosure closure = this;

				int state = 21;
				object[] st = new object[3];
				st[0] = exp.cdr;
				st[1] = env;
				st[2] = globals;

				return newframes.flatmap(new GenericInternalFunction(closure, state, st));
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The second scan begins just after the FormAt with an empty Slot1. FormText must
		/// therefore come after FormAt in the Properties list, and anything between them goes to
		/// Slot1.
		/// </summary>
		public Flowable ExpandEleventhSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.ExpandEleventhSegmentLoop(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Scan for the FormText element, widening Slot1 as it goes. Label 20 resumes one element
		/// further on demand.
		/// </summary>
		public Flowable ExpandEleventhSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame ocframe = cframe;
			Flowable values_3 = null;

			SegmentAtom segAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(GeneratorSymbols.Slot1Symbol, segAtom));

			while (exp != Compound.nil)
			{
				if ((values_3 = this.EvaluateEleventhSegmentTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable matches = values_3;

					StreamClosure closure = this;

					int state = 20;
					object[] st = new object[5];
					st[0] = exp;
					st[1] = iseg;
					st[2] = ocframe;
					st[3] = env;
					st[4] = globals;

					return matches.interleave(
						new GenericPromise(closure, state, st));
				}

				exp = exp.cdr;
				segAtom.setEnd(exp);
			}

			return this.EvaluateEleventhSegmentTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// Tries exp.car as the FormText form. Label 19 binds everything after it to Slot2.
		/// </summary>
		public Flowable EvaluateEleventhSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable newframes = this.EvaluateTwelfthFunctor(exp.car, cframe, env, globals);

				StreamClosure closure = this;

				int state = 19;
				object[] st = new object[3];
				st[0] = exp.cdr;
				st[1] = env;
				st[2] = globals;

				return newframes.flatmap(new GenericInternalFunction(closure, state, st));
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		public Flowable ExpandTwelfthSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.ExpandTwelfthSegmentLoop(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Slot2 to the rest of the Properties list after FormText.
		/// </summary>
		public Flowable ExpandTwelfthSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(GeneratorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Only a FormText form is accepted; BindTwelfthOperand checks its operand count.
		/// </summary>
		public Flowable EvaluateTwelfthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.FormTextSymbol)) != null)
			{
				return this.BindTwelfthOperand(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// FormText must have exactly one operand, bound to Text; otherwise no match.
		/// </summary>
		public Flowable BindTwelfthOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.TextSymbol, exp.car));

				return cframe;
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Rule 2's FormAt, which must have two operands rather than the four needed by rule 3.
		/// </summary>
		public Flowable EvaluateEleventhFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.FormAtSymbol)) != null)
			{
				return this.BindTwoOperandsFrame(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly two operands and binds them to X and Y. Example: operands (3 7) give
		/// X=3, Y=7. Four operands fail here.
		/// </summary>
		public Flowable BindTwoOperandsFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.XSymbol, exp.car));

				exp = exp.cdr;

				cframe = cframe.addBinding(new Binding(GeneratorSymbols.YSymbol, exp.car));

				exp = exp.cdr;

				return cframe;
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Rule 2 result: (FormLabel (Properties Slot0... (FormAt X Y W 1) Slot1... (FormText Text)
		/// Slot2...) (FormEvents Slot3...)). W is (Plus (StringLength Text) 1), so the two-operand
		/// FormAt is rebuilt with four operands. The third is derived from Text and the fourth is
		/// the literal one. Everything else is copied back in its original order.
		/// </summary>
		public Flowable BuildPairStreamPlan(Environment env, Globals globals)
		{
			return env.lookupVariable(GeneratorSymbols.FormLabelSymbol).apply(
				env.lookupVariable(GeneratorSymbols.PropertiesSymbol).apply(
					env.lookupVariable(GeneratorSymbols.Slot0Symbol).crossAppend(
						env.lookupVariable(GeneratorSymbols.FormAtSymbol).apply(
		env.lookupVariable(GeneratorSymbols.XSymbol).crossCons(
		env.lookupVariable(GeneratorSymbols.YSymbol).crossCons(
		env.lookupVariable(GeneratorSymbols.PlusSymbol).apply(
		env.lookupVariable(GeneratorSymbols.StringLengthSymbol).apply(
		env.lookupVariable(GeneratorSymbols.TextSymbol).crossCons(Compound.nil), null, globals).crossCons(
		((Sexp)LiteralConstants.OneInteger).crossCons(
			(Compound.nil))),
		null, globals).crossCons(
		((Sexp)LiteralConstants.OneInteger).crossCons(
			(Compound.nil))))), null, globals).crossCons(
    env.lookupVariable(GeneratorSymbols.Slot1Symbol).crossAppend(
    env.lookupVariable(GeneratorSymbols.FormTextSymbol).apply(
			env.lookupVariable(GeneratorSymbols.TextSymbol).crossCons(
				Compound.nil), null, globals).crossCons(
				env.lookupVariable(GeneratorSymbols.Slot2Symbol).crossAppend(
					(Compound.nil)))))), null, globals).crossCons(
			env.lookupVariable(GeneratorSymbols.FormEventsSymbol).apply(
		env.lookupVariable(GeneratorSymbols.Slot3Symbol).crossAppend(Compound.nil), null, globals).crossCons(
			Compound.nil)),
		null, globals);
		}

		/// <summary>
		/// Matcher for rule 1. The first argument must be an IntType form with no operands. Label
		/// 17 then requires exactly one more argument shaped as (CallRef (IdRef n) value), where n
		/// equalp LiteralConstants.ConvertToInt32Name.
		/// </summary>
		public Flowable EvaluateThirteenthOperands(Compound exp, Environment env, Globals globals)
		{
			Frame values = PairFrame.nil;

			if (exp != Compound.nil)
			{
				Flowable values_3 = this.EvaluateFifteenthFunctor(exp.car, values, env, globals);

				StreamClosure closure = this;

				int state = 17;
				object[] st = new object[3];
				st[0] = exp.cdr;
				st[1] = env;
				st[2] = globals;

				return values_3.flatmap(new GenericInternalFunction(closure, state, st));
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Exactly one argument may follow the IntType form.
		/// </summary>
		public Flowable ExpandThirteenthSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return this.EvaluateThirteenthFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// CallRef operands: the first must be an IdRef form, and label 16 requires exactly one
		/// operand after it.
		/// </summary>
		public Flowable EvaluateThirteenthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.CallRefSymbol)) != null)
			{
				return this.ExpandFourteenthSegment(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		public Flowable ExpandFourteenthSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable newframes = this.EvaluateFourteenthFunctor(exp.car, cframe, env, globals);

				StreamClosure closure = this;

				int state = 16;
				object[] st = new object[3];
				st[0] = exp.cdr;
				st[1] = env;
				st[2] = globals;

				return newframes.flatmap(new GenericInternalFunction(closure, state, st));
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds the single operand after the IdRef to Value; zero or extra operands reject the
		/// frame.
		/// </summary>
		public Flowable BindFourteenthOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.ValueSymbol, exp.car));

				return cframe;
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Only an IdRef form is accepted here; its content is checked next.
		/// </summary>
		public Flowable EvaluateFourteenthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.IdRefSymbol)) != null)
			{
				return this.CheckFourteenthEmpty(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly one operand that equalp ConvertToInt32Name. No variable is bound; the
		/// frame passes through unchanged.
		/// </summary>
		public Flowable CheckFourteenthEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(LiteralConstants.ConvertToInt32Name))
			{
				return cframe;
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Only an IntType form is accepted, and it must have no operands.
		/// </summary>
		public Flowable EvaluateFifteenthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.IntTypeSymbol)) != null)
			{
				return this.CheckFifteenthEmpty(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts only an empty operand list. For example, an IntType form with no operands
		/// matches, but one carrying any operand does not.
		/// </summary>
		public Flowable CheckFifteenthEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Rule 1 result: (CallRef (IdRef ConvertToInt32Name) Value). The IntType argument is
		/// dropped and the call itself is kept.
		/// </summary>
		public Flowable BuildTwoStreamPlan(Environment env, Globals globals)
		{
			Flowable callRef = env.lookupVariable(GeneratorSymbols.CallRefSymbol);

			Flowable idRef = env.lookupVariable(GeneratorSymbols.IdRefSymbol);

			Compound convertArguments;

			// The one-element argument list for IdRef is built on first use and stored in the
			// static LiteralConstants.ConvertCompound. Later calls reuse that same Compound
			// instance.
			if (LiteralConstants.ConvertCompound != null)
				convertArguments = LiteralConstants.ConvertCompound;
			else
			{
				convertArguments = new Compound(LiteralConstants.ConvertToInt32Name, Compound.nil);

				LiteralConstants.ConvertCompound = convertArguments;
			}

			return callRef.apply(idRef.apply(convertArguments, null, globals).crossCons(
				env.lookupVariable(GeneratorSymbols.ValueSymbol).crossCons(
				Compound.nil)), null, globals);
		}

		/// <summary>
		/// Matcher for rule 0. It takes three arguments: (ColonCast (Minus X Y) T (Date)), then
		/// (Date), then T2. T and T2 are each a Byte, Integer, Double, Long, Single or Currency
		/// form with no operands, matched independently. Label 14 handles the second argument and
		/// label 13 the third.
		/// </summary>
		public Flowable EvaluateSixteenthOperands(Compound exp, Environment env, Globals globals)
		{
			Frame values = PairFrame.nil;

			if (exp != Compound.nil)
			{
				// Besides matching the ColonCast form, this step binds Exp to the whole first
				// argument.
				Flowable values_3 = this.EvaluateThirtiethOperands(exp.car, values, env, globals);

				StreamClosure closure = this;

				int state = 14;
				object[] st = new object[3];
				st[0] = exp.cdr;
				st[1] = env;
				st[2] = globals;

				return values_3.flatmap(new GenericInternalFunction(closure, state, st));
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The second argument must be a Date form with no operands. Label 13 then matches what
		/// follows.
		/// </summary>
		public Flowable ExpandSixteenthSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable newframes = this.EvaluateTwentyNinthFunctor(exp.car, cframe, env, globals);

				StreamClosure closure = this;

				int state = 13;
				object[] st = new object[3];
				st[0] = exp.cdr;
				st[1] = env;
				st[2] = globals;

				return newframes.flatmap(new GenericInternalFunction(closure, state, st));
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Exactly one argument may remain, and it must be one of the six type forms.
		/// </summary>
		public Flowable ExpandSeventeenthSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return this.EvaluateSeventeenthOperand(exp.car, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Alternation over six type names. Byte is tried here. The promise under label 12 chains
		/// through labels 12, 11, 10, 9 and 8 to try Integer, Double, Long, Single and Currency in
		/// that order, each only when the stream asks for more. Every alternative starts from the
		/// same saved frame ocframe, so one alternative's bindings never reach another.
		/// </summary>
		public Flowable EvaluateSeventeenthOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame ocframe = cframe;
			Flowable newframes = null;

			newframes = this.EvaluateTwentyEighthFunctor(exp, cframe, env, globals);

			StreamClosure closure = this;

			int state = 12;
			object[] st = new object[4];
			st[0] = exp;
			st[1] = ocframe;
			st[2] = env;
			st[3] = globals;

			return newframes.interleave(
				new GenericPromise(closure, state, st));
		}

		/// <summary>
		/// Thin entry points for labels 8 to 12: this one tries Currency, and the next four try
		/// Single, Long, Double and Integer.
		/// </summary>
		public Flowable EvaluateEighteenthOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.EvaluateTwentyThirdFunctor(exp, cframe, env, globals);
		}

		public Flowable EvaluateNineteenthOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.EvaluateTwentyFourthFunctor(exp, cframe, env, globals);
		}

		public Flowable EvaluateTwentiethOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.EvaluateTwentyFifthFunctor(exp, cframe, env, globals);
		}

		public Flowable EvaluateTwentyFirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.EvaluateTwentySixthFunctor(exp, cframe, env, globals);
		}

		public Flowable EvaluateTwentySecondOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.EvaluateTwentySeventhFunctor(exp, cframe, env, globals);
		}

		/// <summary>
		/// Currency form; it must carry no operands.
		/// </summary>
		public Flowable EvaluateTwentyThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.CurrencySymbol)) != null)
			{
				return this.CheckTwentyThirdEmpty(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts only the empty operand list, so a type name given any operand does not match.
		/// </summary>
		public Flowable CheckTwentyThirdEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Single form; it must carry no operands.
		/// </summary>
		public Flowable EvaluateTwentyFourthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.SingleSymbol)) != null)
			{
				return this.CheckTwentyFourthEmpty(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		public Flowable CheckTwentyFourthEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Long form; it must carry no operands.
		/// </summary>
		public Flowable EvaluateTwentyFifthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.LongSymbol)) != null)
			{
				return this.CheckTwentyFifthEmpty(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		public Flowable CheckTwentyFifthEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Double form; it must carry no operands.
		/// </summary>
		public Flowable EvaluateTwentySixthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.DoubleSymbol)) != null)
			{
				return this.CheckTwentySixthEmpty(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		public Flowable CheckTwentySixthEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Integer form; it must carry no operands.
		/// </summary>
		public Flowable EvaluateTwentySeventhFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.IntegerSymbol)) != null)
			{
				return this.CheckTwentySeventhEmpty(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		public Flowable CheckTwentySeventhEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Byte form; it must carry no operands. This is the first alternative tried.
		/// </summary>
		public Flowable EvaluateTwentyEighthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.ByteSymbol)) != null)
			{
				return this.CheckTwentyEighthEmpty(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		public Flowable CheckTwentyEighthEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The rule-0 second argument must be a Date form with no operands.
		/// </summary>
		public Flowable EvaluateTwentyNinthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.DateSymbol)) != null)
			{
				return this.CheckTwentyNinthEmpty(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		public Flowable CheckTwentyNinthEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches the ColonCast form. For each resulting frame, label 7 binds Exp to the first
		/// argument exactly as passed in, not to its operands. st[0] holds this method's own exp,
		/// which the functor check in the callee does not replace.
		/// </summary>
		public Flowable EvaluateThirtiethOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable newframes = null;

			newframes = this.EvaluateThirtyFirstFunctor(exp, cframe, env, globals);

			StreamClosure closure = this;

			int state = 7;
			object[] st = new object[3];
			st[0] = exp;
			st[1] = env;
			st[2] = globals;

			return newframes.flatmap(new GenericInternalFunction(closure, state, st));
		}

		/// <summary>
		/// Adds the Exp binding; this step never rejects a frame.
		/// </summary>
		public Flowable BindThirtiethOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(GeneratorSymbols.ExpSymbol, exp));

			return cframe;
		}

		/// <summary>
		/// ColonCast operands, in order: a Minus form, then a type form (label 6), then exactly one
		/// Date form (label 5).
		/// </summary>
		public Flowable EvaluateThirtyFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.ColonCastSymbol)) != null)
			{
				return this.ExpandThirtyFirstSegment(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first ColonCast operand must be (Minus X Y). Label 6 then matches the operands after
		/// it.
		/// </summary>
		public Flowable ExpandThirtyFirstSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable newframes = this.EvaluateFortySixthFunctor(exp.car, cframe, env, globals);

				StreamClosure closure = this;

				int state = 6;
				object[] st = new object[3];
				st[0] = exp.cdr;
				st[1] = env;
				st[2] = globals;

				return newframes.flatmap(new GenericInternalFunction(closure, state, st));
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The second ColonCast operand goes through the six-way type alternation. Label 5 checks
		/// what remains.
		/// </summary>
		public Flowable ExpandThirtySecondSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable newframes = this.EvaluateThirtyFourthOperands(exp.car, cframe, env, globals);

				StreamClosure closure = this;

				int state = 5;
				object[] st = new object[3];
				st[0] = exp.cdr;
				st[1] = env;
				st[2] = globals;

				return newframes.flatmap(new GenericInternalFunction(closure, state, st));
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Exactly one ColonCast operand may remain after the type, and it must be a Date form with
		/// no operands.
		/// </summary>
		public Flowable CheckThirtySecondEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return this.EvaluateThirtyThirdFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The Date form inside ColonCast must have no operands.
		/// </summary>
		public Flowable EvaluateThirtyThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.DateSymbol)) != null)
			{
				return this.CheckThirtyThirdEmpty(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		public Flowable CheckThirtyThirdEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same six-way alternation as EvaluateSeventeenthOperand, for the ColonCast type operand.
		/// Byte is tried now, then labels 4, 3, 2, 1 and 0 try Integer, Double, Long, Single and
		/// Currency, each from ocframe.
		/// </summary>
		public Flowable EvaluateThirtyFourthOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame ocframe = cframe;
			Flowable newframes = null;

			newframes = this.EvaluateFortyFifthFunctor(exp, cframe, env, globals);

			StreamClosure closure = this;

			int state = 4;
			object[] st = new object[4];
			st[0] = exp;
			st[1] = ocframe;
			st[2] = env;
			st[3] = globals;

			return newframes.interleave(
				new GenericPromise(closure, state, st));
		}

		/// <summary>
		/// Entry points for labels 0 to 3: this one tries Currency, and the next three try Single,
		/// Long and Double.
		/// </summary>
		public Flowable EvaluateThirtyFifthOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.EvaluateFortiethFunctor(exp, cframe, env, globals);
		}

		public Flowable EvaluateThirtySixthOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.EvaluateFortyFirstFunctor(exp, cframe, env, globals);
		}

		public Flowable EvaluateThirtySeventhOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.EvaluateFortySecondFunctor(exp, cframe, env, globals);
		}

		public Flowable EvaluateThirtyEighthOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.EvaluateFortyThirdFunctor(exp, cframe, env, globals);
		}

		public Flowable EvaluateThirtyNinthOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.EvaluateFortyFourthFunctor(exp, cframe, env, globals);
		}

		/// <summary>
		/// Currency inside ColonCast; no operands allowed.
		/// </summary>
		public Flowable EvaluateFortiethFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.CurrencySymbol)) != null)
			{
				return this.CheckFortiethEmpty(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		public Flowable CheckFortiethEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Single inside ColonCast; no operands allowed.
		/// </summary>
		public Flowable EvaluateFortyFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.SingleSymbol)) != null)
			{
				return this.CheckFortyFirstEmpty(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		public Flowable CheckFortyFirstEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Long inside ColonCast; no operands allowed.
		/// </summary>
		public Flowable EvaluateFortySecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.LongSymbol)) != null)
			{
				return this.CheckFortySecondEmpty(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		public Flowable CheckFortySecondEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Double inside ColonCast; no operands allowed.
		/// </summary>
		public Flowable EvaluateFortyThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.DoubleSymbol)) != null)
			{
				return this.CheckFortyThirdEmpty(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		public Flowable CheckFortyThirdEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Integer inside ColonCast; no operands allowed.
		/// </summary>
		public Flowable EvaluateFortyFourthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.IntegerSymbol)) != null)
			{
				return this.CheckFortyFourthEmpty(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		public Flowable CheckFortyFourthEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Byte inside ColonCast; no operands allowed.
		/// </summary>
		public Flowable EvaluateFortyFifthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.ByteSymbol)) != null)
			{
				return this.CheckFortyFifthEmpty(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		public Flowable CheckFortyFifthEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Only a Minus form is accepted. BindFortySixthPair requires exactly two operands.
		/// </summary>
		public Flowable EvaluateFortySixthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.MinusSymbol)) != null)
			{
				return this.BindFortySixthPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly two operands and binds them to X and Y. Example: (Minus a b) gives X=a,
		/// Y=b. Operand counts other than two give the empty stream.
		/// </summary>
		public Flowable BindFortySixthPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.XSymbol, exp.car));

				exp = exp.cdr;

				cframe = cframe.addBinding(new Binding(GeneratorSymbols.YSymbol, exp.car));

				exp = exp.cdr;

				return cframe;
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Rule 0 result: (Minus X Y). The cast, both Date forms and both type names are dropped.
		/// Example: the arguments (ColonCast (Minus a b) (Integer) (Date)), (Date), (Double) give
		/// Minus applied to (a b).
		/// </summary>
		public Flowable BuildFortySeventhStreamPlan(Environment env, Globals globals)
		{
			return env.lookupVariable(GeneratorSymbols.MinusSymbol).apply(
				env.lookupVariable(GeneratorSymbols.XSymbol).crossCons(
					env.lookupVariable(GeneratorSymbols.YSymbol).crossCons(
					(Compound.nil))),
				null, globals);
		}

		/// <summary>
		/// Only cid and env, the latter through the base constructor, are kept. globals is not
		/// stored, which is why getcopy can pass null.
		/// </summary>
		public StreamClosure(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}

		/// <summary>
		/// Dispatches a continuation by label. state is the array packed by the method that created
		/// the GenericInternalFunction or GenericPromise. Labels used with flatmap take the current
		/// frame from arg; labels used with promises read only state.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;

			switch (label)
			{
				// Labels 36, 25, 24, 18 and 15 are the per-frame builders used by apply's CallX
				// path, for rules 3, 4, 2, 1 and 0 respectively. The frame comes from
				// arg.getHead().
				case 36:
				{
					// addjoinresult is accessed through the InternalFunction type, so it is a
					// static member shared by every instance. Each builder label overwrites it and
					// reads it back on the next line.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());

					result = this.BuildJoinStreamPlan(InternalFunction.addjoinresult, (Globals) state[0]);
				}
				break;
				case 35: result = this.EvaluateOperandsInFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
				case 34: result = this.BindSingleOperand((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
				// Segment-resume labels (33, 29, 27, 22, 20) restart a scan one element past the
				// position that already matched. They start from the frame saved in state and
				// ignore arg.
				case 33: result = this.ExpandSegmentLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); break;
				case 32: result = this.ExpandSegmentFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
				case 31: result = this.EvaluateFourthOperands((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
				case 30: result = this.BindSingleOperandFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
				case 29: result = this.ExpandFifthSegmentLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); break;
				case 28: result = this.ExpandSixthSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
				case 27: result = this.ExpandSeventhSegmentLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); break;
				case 26: result = this.ExpandEighthSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
				case 25:
				{
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());

					result = this.ApplyJoinStream(InternalFunction.addjoinresult, (Globals) state[0]);
				}
				break;
				case 24:
				{
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());

					result = this.BuildPairStreamPlan(InternalFunction.addjoinresult, (Globals) state[0]);
				}
				break;
				case 23: result = this.ExpandNinthOperands((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
				case 22: result = this.ExpandTenthSegmentLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); break;
				case 21: result = this.ExpandEleventhSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
				case 20: result = this.ExpandEleventhSegmentLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); break;
				case 19: result = this.ExpandTwelfthSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
				case 18:
				{
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());

					result = this.BuildTwoStreamPlan(InternalFunction.addjoinresult, (Globals) state[0]);
				}
				break;
				case 17: result = this.ExpandThirteenthSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
				case 16: result = this.BindFourteenthOperand((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
				case 15:
				{
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());

					result = this.BuildFortySeventhStreamPlan(InternalFunction.addjoinresult, (Globals) state[0]);
				}
				break;
				case 14: result = this.ExpandSixteenthSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
				case 13: result = this.ExpandSeventeenthSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
				// Labels 12 to 9 each try one type name and chain a promise to the next lower
				// label. Label 8 tries the last one, Currency, and chains nothing.
				case 12:
				{
					Flowable matches = this.EvaluateTwentySecondOperand((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);

					StreamClosure closure = this;

					int nextLabel = 11;
					object[] nextState = new object[4];
					nextState[0] = (Sexp) state[0];
					nextState[1] = (Frame) state[1];
					nextState[2] = (Environment) state[2];
					nextState[3] = (Globals) state[3];

					result = matches.interleave(
						new GenericPromise(closure, nextLabel, nextState));
				}
				break;
				case 11:
				{
					Flowable matches = this.EvaluateTwentyFirstOperand((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);

					StreamClosure closure = this;

					int nextLabel = 10;
					object[] nextState = new object[4];
					nextState[0] = (Sexp) state[0];
					nextState[1] = (Frame) state[1];
					nextState[2] = (Environment) state[2];
					nextState[3] = (Globals) state[3];

					result = matches.interleave(
						new GenericPromise(closure, nextLabel, nextState));
				}
				break;
				case 10:
				{
					Flowable matches = this.EvaluateTwentiethOperand((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);

					StreamClosure closure = this;

					int nextLabel = 9;
					object[] nextState = new object[4];
					nextState[0] = (Sexp) state[0];
					nextState[1] = (Frame) state[1];
					nextState[2] = (Environment) state[2];
					nextState[3] = (Globals) state[3];

					result = matches.interleave(
						new GenericPromise(closure, nextLabel, nextState));
				}
				break;
				case 9:
				{
					Flowable matches = this.EvaluateNineteenthOperand((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);

					StreamClosure closure = this;

					int nextLabel = 8;
					object[] nextState = new object[4];
					nextState[0] = (Sexp) state[0];
					nextState[1] = (Frame) state[1];
					nextState[2] = (Environment) state[2];
					nextState[3] = (Globals) state[3];

					result = matches.interleave(
						new GenericPromise(closure, nextLabel, nextState));
				}
				break;
				case 8: result = this.EvaluateEighteenthOperand((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); break;
				case 7: result = this.BindThirtiethOperand((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
				case 6: result = this.ExpandThirtySecondSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
				case 5: result = this.CheckThirtySecondEmpty((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
				// Labels 4 to 1 do the same for the ColonCast type operand. Label 0 tries Currency
				// and ends the chain.
				case 4:
				{
					Flowable matches = this.EvaluateThirtyNinthOperand((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);

					StreamClosure closure = this;

					int nextLabel = 3;
					object[] nextState = new object[4];
					nextState[0] = (Sexp) state[0];
					nextState[1] = (Frame) state[1];
					nextState[2] = (Environment) state[2];
					nextState[3] = (Globals) state[3];

					result = matches.interleave(
						new GenericPromise(closure, nextLabel, nextState));
				}
				break;
				case 3:
				{
					Flowable matches = this.EvaluateThirtyEighthOperand((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);

					StreamClosure closure = this;

					int nextLabel = 2;
					object[] nextState = new object[4];
					nextState[0] = (Sexp) state[0];
					nextState[1] = (Frame) state[1];
					nextState[2] = (Environment) state[2];
					nextState[3] = (Globals) state[3];

					result = matches.interleave(
						new GenericPromise(closure, nextLabel, nextState));
				}
				break;
				case 2:
				{
					Flowable matches = this.EvaluateThirtySeventhOperand((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);

					StreamClosure closure = this;

					int nextLabel = 1;
					object[] nextState = new object[4];
					nextState[0] = (Sexp) state[0];
					nextState[1] = (Frame) state[1];
					nextState[2] = (Environment) state[2];
					nextState[3] = (Globals) state[3];

					result = matches.interleave(
						new GenericPromise(closure, nextLabel, nextState));
				}
				break;
				case 1:
				{
					Flowable matches = this.EvaluateThirtySixthOperand((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);

					StreamClosure closure = this;

					int nextLabel = 0;
					object[] nextState = new object[4];
					nextState[0] = (Sexp) state[0];
					nextState[1] = (Frame) state[1];
					nextState[2] = (Environment) state[2];
					nextState[3] = (Globals) state[3];

					result = matches.interleave(
						new GenericPromise(closure, nextLabel, nextState));
				}
				break;
				case 0: result = this.EvaluateThirtyFifthOperand((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); break;
			}

			// A label with no case leaves result null.
			return result;
		}

		/// <summary>
		/// Selects the rule in apply, from 0 to 4; set by the constructor and carried over by
		/// getcopy. Any other value matches no case and leaves formsOrResults null, so apply
		/// returns null.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Runs the rule chosen by closureid on args. exp is compared to CallXOperatorSymbol by
		/// reference. On a match, the CallX path builds one result per frame through flatmap; any
		/// other exp uses only the first frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;

			Flowable formsOrResults = null;

			switch (this.closureid)
			{
				case 4:
				{
					// Rule 4 expects a single text-box form as its only argument.
					formsOrResults = this.EvaluateHeadOperand(args, env, globals);

					if (formsOrResults != KStream.theEmptyStream)
					{
						// The first frame is adjoined onto this closure's own env, so the builder
						// can look up the pattern variables alongside that environment's other
						// variables.
						if (exp != GeneratorSymbols.CallXOperatorSymbol)
						{
							result = this.ApplyJoinStream(env.adjoin((Frame) formsOrResults.getHead()), globals);
						}
						else
						{
							Flowable frames = formsOrResults;

							StreamClosure closure = this;

							// Label 25 leads to ApplyJoinStream in call. Labels 36, 24, 18 and 15
							// pair with their rules' builders in the same way.
							int label = 25;
							object[] closureState = new object[1];
							closureState[0] = globals;

							result = frames.flatmap(new GenericInternalFunction(closure, label, closureState));
						}
					}
				}
				break;
				case 3:
				{
					// Rule 3 takes three arguments: the outer Properties, the Components form and
					// the repeated Events value.
					formsOrResults = this.EvaluateOperands(args, env, globals);

					if (formsOrResults != KStream.theEmptyStream)
					{
						if (exp != GeneratorSymbols.CallXOperatorSymbol)
						{
							result = this.BuildJoinStreamPlan(env.adjoin((Frame) formsOrResults.getHead()), globals);
						}
						else
						{
							Flowable frames = formsOrResults;

							StreamClosure closure = this;

							int label = 36;
							object[] closureState = new object[1];
							closureState[0] = globals;

							result = frames.flatmap(new GenericInternalFunction(closure, label, closureState));
						}
					}
				}
				break;
				case 2:
				{
					// Rule 2 takes two arguments: a Properties form and a FormEvents form.
					formsOrResults = this.EvaluateNinthOperands(args, env, globals);

					if (formsOrResults != KStream.theEmptyStream)
					{
						if (exp != GeneratorSymbols.CallXOperatorSymbol)
						{
							result = this.BuildPairStreamPlan(env.adjoin((Frame) formsOrResults.getHead()), globals);
						}
						else
						{
							Flowable frames = formsOrResults;

							StreamClosure closure = this;

							int label = 24;
							object[] closureState = new object[1];
							closureState[0] = globals;

							result = frames.flatmap(new GenericInternalFunction(closure, label, closureState));
						}
					}
				}
				break;
				case 1:
				{
					// Rule 1 takes two arguments: an IntType form and a CallRef form.
					formsOrResults = this.EvaluateThirteenthOperands(args, env, globals);

					if (formsOrResults != KStream.theEmptyStream)
					{
						if (exp != GeneratorSymbols.CallXOperatorSymbol)
						{
							result = this.BuildTwoStreamPlan(env.adjoin((Frame) formsOrResults.getHead()), globals);
						}
						else
						{
							Flowable frames = formsOrResults;

							StreamClosure closure = this;

							int label = 18;
							object[] closureState = new object[1];
							closureState[0] = globals;

							result = frames.flatmap(new GenericInternalFunction(closure, label, closureState));
						}
					}
				}
				break;
				case 0:
				{
					// Rule 0 takes three arguments: the ColonCast form, a Date form and a type
					// form.
					formsOrResults = this.EvaluateSixteenthOperands(args, env, globals);

					if (formsOrResults != KStream.theEmptyStream)
					{
						if (exp != GeneratorSymbols.CallXOperatorSymbol)
						{
							result = this.BuildFortySeventhStreamPlan(env.adjoin((Frame) formsOrResults.getHead()), globals);
						}
						else
						{
							Flowable frames = formsOrResults;

							StreamClosure closure = this;

							int label = 15;
							object[] closureState = new object[1];
							closureState[0] = globals;

							result = frames.flatmap(new GenericInternalFunction(closure, label, closureState));
						}
					}
				}
				break;
			}

			// No match. Under CallX the empty stream is returned. A symbol exp is returned
			// unchanged, and any other exp raises OutOfTheLanguageException.
			if (formsOrResults == KStream.theEmptyStream)
			{
				if (exp == GeneratorSymbols.CallXOperatorSymbol)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}

			return result;
		}

		/// <summary>
		/// Binds the same rule to another environment. globals is passed as null because the
		/// constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new StreamClosure(this.closureid, env, null);
		}
	}
}
