/*
 * Rewrites four expression shapes, in each of which a value of type RecordsetRef is indexed by a
 * column, into a ValinArray call whose arguments are ToRes of the record set and ToRes of the
 * column. apply picks one shape by closureid. A chain of small matchers then walks the argument
 * s-expression one functor at a time, returning the empty stream at the first mismatch and, on
 * success, a stream of Frames holding Rs and ColumnReference bindings. Where a nested argument
 * list must be resumed, flatmap hands each partial frame to call with an integer label and the
 * saved rest of the list, so call acts as the continuation table for the chain. A matched frame is
 * adjoined to the closure's environment, and a BuildPairsCross method reads the two bindings back
 * by name.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.evaluator;
using SymbolNames = Zenletia.VBUpgrade.Mapping.SymbolNames;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbqqjoh_vujmt_mtq
{
	

		
	/// <summary>
	/// The closureid chooses the shape, written with Fields, RdoColumns and Item standing for the
	/// TypeNameRegistry names they are compared with. For 3 it is (Call (Dot (Dot rs (Id
	/// Fields-or-RdoColumns)) (Id Item)) (ParamList col)). For 2 it is the same receiver under
	/// ValinArrayAmp with a bare col. For 1 it is (Call (Dot rs (Id Item)) (ParamList col)), and
	/// for 0 it is (ValinArrayAmp (Dot rs (Id Item)) col).
	/// </summary>
	[System.Serializable()]
	public class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry matcher for closureid 3. It starts from the empty PairFrame, so every binding in a
		/// result frame comes from this one match and never from an earlier call.
		/// </summary>
		public Flowable EvaluateFirstArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Both an empty argument list and a list of two or more expressions are rejected. Only
			// a single wrapped expression is matched further.
			if((exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return ExpandFirstFunctor(exp.car, cframe, env, globals);
			}
		}
		public Flowable ExpandFirstFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result from wfeFunctorCheckExpression is treated as a mismatch. Otherwise exp
			// is replaced by the returned value, cast to Compound, and its cdr is taken as the
			// Call's argument list.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Call)) != null)
			{
				return FlatMapFirstRest(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable FlatMapFirstRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Compound.nil)
			{
				// The first Call argument goes through the nested Dot matchers. Each frame they
				// produce is passed as arg to call label 10, which resumes with the saved rest of
				// the Call arguments. ParamList is therefore matched only after Rs has been bound.
				return ExpandThirdFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation for label 10. Exactly one Call argument may remain after the receiver, so
		/// (Call receiver) and a Call with three arguments both yield the empty stream here.
		/// </summary>
		public Flowable EvaluateSecondArgument(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return ExpandSecondFunctor(exp.car, cframe, env, globals);
			}
		}
		public Flowable ExpandSecondFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The last Call argument must itself be headed by ParamList. Any other functor ends
			// the match with no frame.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.ParamList)) != null)
			{
				return BindSecondArgument(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// ParamList must hold exactly one element. That element is bound as ColumnReference
		/// without further checks, so any expression is accepted as the column.
		/// </summary>
		public Flowable BindSecondArgument(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				// addBinding's result is kept and returned. The frame itself serves as the result
				// stream for this successful branch.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ColumnReference, exp.car));
				return cframe;
			}
		}
		public Flowable ExpandThirdFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Outer Dot of the closureid 3 receiver. Its first argument is the inner Dot, and its
			// second must be the Item selector.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Dot)) != null)
			{
				return FlatMapThirdRest(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable FlatMapThirdRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Compound.nil)
			{
				// The inner Dot is matched first, which binds Rs and checks the member name. Each
				// resulting frame goes to label 9 together with the remaining outer Dot arguments.
				return ExpandFifthFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation for label 9. Exactly one element must follow the inner Dot, and it must be
		/// the Id that names the item member.
		/// </summary>
		public Flowable EvaluateFourthArgument(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return ExpandFourthFunctor(exp.car, cframe, env, globals);
			}
		}
		public Flowable ExpandFourthFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The selector after the inner Dot must have the Id functor, so a bare symbol in this
			// position fails.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Id)) != null)
			{
				return CheckEmptyArgument(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Adds no binding. The Id must carry exactly one argument equal under equalp to
		/// TypeNameRegistry.ItemMemberName, and the incoming frame is passed through unchanged.
		/// </summary>
		public Flowable CheckEmptyArgument(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(TypeNameRegistry.ItemMemberName))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Inner Dot of the closureid 3 receiver, holding the record set followed by its member
		/// selector.
		/// </summary>
		public Flowable ExpandFifthFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Dot)) != null)
			{
				return BindFifthArgument(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The receiver comes first. It is bound as Rs only when AMHelper.isType accepts it as
		/// RecordsetRef in the closure's environment, so an untyped or differently typed receiver
		/// fails the whole pattern.
		/// </summary>
		public Flowable BindFifthArgument(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Compound.nil)
			{
				if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolNames.RecordsetRef, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Rs, exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				// Steps past the receiver, so the remaining list must be exactly the member
				// selector.
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// Exactly one element must follow the receiver. For example, (Dot rs) leaves nil and
			// fails, and (Dot rs x y) leaves two elements and fails.
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return ExpandSixthFunctor(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ExpandSixthFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The member selector must be an Id form, whose single argument is then tested against
			// two accepted names.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Id)) != null)
			{
				return EvaluateSeventhArgument(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The Id must carry exactly one argument, which is the name compared in
		/// InterleaveWithPromise.
		/// </summary>
		public Flowable EvaluateSeventhArgument(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return InterleaveWithPromise(exp.car, cframe, env, globals);
			}
		}
		/// <summary>
		/// Accepts either member name. The FieldsMemberName test is run now, and the RdoColumnsName
		/// test is deferred in a GenericPromise under label 8. interleave merges the two streams,
		/// so a frame comes out for whichever name matched.
		/// </summary>
		public Flowable InterleaveWithPromise(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame is captured before the first test so that the deferred branch starts from
			// the same bindings, including Rs.
			Frame cframe_copy = cframe;
			Flowable result = null;
			result = CheckEqualityWithSecond(exp, cframe, env, globals);
			return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[] { exp, cframe_copy, env, globals }));
		}
		/// <summary>
		/// Reached only through promise label 8. It compares the name with
		/// TypeNameRegistry.RdoColumnsName and returns the frame unchanged on a match.
		/// </summary>
		public Flowable CheckEqualityWithFrame(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!exp.equalp(TypeNameRegistry.RdoColumnsName))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Eager half of the interleave. It compares the name with
		/// TypeNameRegistry.FieldsMemberName.
		/// </summary>
		public Flowable CheckEqualityWithSecond(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!exp.equalp(TypeNameRegistry.FieldsMemberName))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Produces the rewrite. ToRes is applied to a one-element list holding the value of Rs,
		/// and again to one holding ColumnReference. crossCons joins the two results into an
		/// argument list with the Rs result first, and ValinArray is applied to it. env must
		/// already contain both bindings, which is why every caller adjoins a matched frame first.
		/// The null passed to apply fills its exp parameter.
		/// </summary>
		public Flowable BuildPairsCross(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolNames.ValinArray).apply(env.lookupVariable(SymbolNames.ToRes).apply(env.lookupVariable(SymbolNames.Rs).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.ToRes).apply(env.lookupVariable(SymbolNames.ColumnReference).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Entry matcher for closureid 2. It starts from an empty frame and requires exactly one
		/// wrapped expression, whose functor must be ValinArrayAmp.
		/// </summary>
		public Flowable EvaluateEighthArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if((exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return ExpandNinthFunctor(exp.car, cframe, env, globals);
			}
		}
		public Flowable ExpandNinthFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only a ValinArrayAmp form continues. A Call form fails here even though closureid 3
			// accepts it.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.ValinArrayAmp)) != null)
			{
				return FlatMapNinthRest(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable FlatMapNinthRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Compound.nil)
			{
				// The receiver is the first ValinArrayAmp argument. Each frame it yields goes to
				// label 6, which binds the column directly, since this shape has no ParamList
				// wrapper.
				return ExpandTenthFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation for label 6. Exactly one argument must follow the receiver, and it is bound
		/// as ColumnReference as it stands.
		/// </summary>
		public Flowable BindNinthArgument(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ColumnReference, exp.car));
				return cframe;
			}
		}
		/// <summary>
		/// Outer Dot of the closureid 2 receiver. It has the same structure as the closureid 3
		/// receiver.
		/// </summary>
		public Flowable ExpandTenthFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Dot)) != null)
			{
				return FlatMapTenthRest(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable FlatMapTenthRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Compound.nil)
			{
				// The frames from the inner Dot go to label 5 with the remaining outer Dot
				// arguments, where the Item selector is checked.
				return ExpandTwelfthFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation for label 5. Exactly one element must follow the inner Dot.
		/// </summary>
		public Flowable EvaluateEleventhArgument(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return ExpandEleventhFunctor(exp.car, cframe, env, globals);
			}
		}
		public Flowable ExpandEleventhFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Id)) != null)
			{
				return CheckArgumentNil(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Checks only the item name and binds nothing. The frame is passed through once the Id's
		/// single argument equals TypeNameRegistry.ItemMemberName.
		/// </summary>
		public Flowable CheckArgumentNil(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(TypeNameRegistry.ItemMemberName))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		public Flowable ExpandTwelfthFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Dot)) != null)
			{
				return BindTwelfthArgument(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The receiver must pass AMHelper.isType as RecordsetRef before it is bound as Rs. Then
		/// exactly one member selector must follow.
		/// </summary>
		public Flowable BindTwelfthArgument(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Compound.nil)
			{
				if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolNames.RecordsetRef, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Rs, exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// For example, a single selector after the receiver proceeds, while none or two
			// selectors yield the empty stream.
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return ExpandThirteenthFunctor(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ExpandThirteenthFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Id)) != null)
			{
				return EvaluateThirteenthArgument(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateThirteenthArgument(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return InterleaveWithPromiseFourth(exp.car, cframe, env, globals);
			}
		}
		/// <summary>
		/// Interleaves the FieldsMemberName test with the RdoColumnsName test deferred under
		/// promise label 4. Either name lets the frame through, and the frame is captured first so
		/// that both branches see the same bindings.
		/// </summary>
		public Flowable InterleaveWithPromiseFourth(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe_copy = cframe;
			Flowable result = null;
			result = CheckEqualityFifth(exp, cframe, env, globals);
			return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] { exp, cframe_copy, env, globals }));
		}
		/// <summary>
		/// Reached only through promise label 4. It compares the name with
		/// TypeNameRegistry.RdoColumnsName.
		/// </summary>
		public Flowable CheckEqualityFourth(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!exp.equalp(TypeNameRegistry.RdoColumnsName))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable CheckEqualityFifth(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!exp.equalp(TypeNameRegistry.FieldsMemberName))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Builds the same ValinArray(ToRes Rs, ToRes ColumnReference) call as BuildPairsCross and
		/// is used for closureid 2.
		/// </summary>
		public Flowable BuildPairsCrossSecond(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolNames.ValinArray).apply(env.lookupVariable(SymbolNames.ToRes).apply(env.lookupVariable(SymbolNames.Rs).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.ToRes).apply(env.lookupVariable(SymbolNames.ColumnReference).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Entry matcher for closureid 1. For example, a lone (Call (Dot r (Id Item)) (ParamList
		/// c)), with r accepted as RecordsetRef, yields a frame with Rs = r and ColumnReference =
		/// c. That frame then becomes ValinArray applied to ToRes r and ToRes c.
		/// </summary>
		public Flowable EvaluateFourteenthArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if((exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return ExpandFourteenthFunctor(exp.car, cframe, env, globals);
			}
		}
		public Flowable ExpandFourteenthFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Call)) != null)
			{
				return FlatMapFourteenthRest(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable FlatMapFourteenthRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Compound.nil)
			{
				// The receiver is matched first. Each frame goes to label 2 with the remaining
				// Call arguments, where ParamList is checked.
				return ExpandSixteenthFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation for label 2. Exactly one argument, the ParamList, may follow the receiver.
		/// </summary>
		public Flowable EvaluateFifteenthArgument(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return ExpandFifteenthFunctor(exp.car, cframe, env, globals);
			}
		}
		public Flowable ExpandFifteenthFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.ParamList)) != null)
			{
				return BindFifteenthArgument(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// ParamList must wrap exactly one expression, and that expression is bound as
		/// ColumnReference.
		/// </summary>
		public Flowable BindFifteenthArgument(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ColumnReference, exp.car));
				return cframe;
			}
		}
		public Flowable ExpandSixteenthFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Dot)) != null)
			{
				return ValidateSixteenthBinding(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// In this shape the RecordsetRef value sits directly in the Dot, with no Fields or
		/// RdoColumns level. The Dot is rejected unless its first element passes the type test and
		/// exactly one selector follows it.
		/// </summary>
		public Flowable ValidateSixteenthBinding(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Compound.nil)
			{
				if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolNames.RecordsetRef, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Rs, exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return ExpandSeventeenthFunctor(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ExpandSeventeenthFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Id)) != null)
			{
				return CheckArgumentNilSecond(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The selector's single argument must equal TypeNameRegistry.ItemMemberName. No binding is
		/// added.
		/// </summary>
		public Flowable CheckArgumentNilSecond(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(TypeNameRegistry.ItemMemberName))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Builds the ValinArray call from the Rs and ColumnReference bindings and is used for
		/// closureid 1.
		/// </summary>
		public Flowable BuildPairsCrossThird(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolNames.ValinArray).apply(env.lookupVariable(SymbolNames.ToRes).apply(env.lookupVariable(SymbolNames.Rs).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.ToRes).apply(env.lookupVariable(SymbolNames.ColumnReference).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Entry matcher for closureid 0, the ValinArrayAmp form over a direct (Dot rs (Id Item))
		/// receiver.
		/// </summary>
		public Flowable EvaluateEighteenthArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if((exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return ExpandEighteenthFunctor(exp.car, cframe, env, globals);
			}
		}
		public Flowable ExpandEighteenthFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.ValinArrayAmp)) != null)
			{
				return FlatMapEighteenthRest(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable FlatMapEighteenthRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Compound.nil)
			{
				// Each frame from the receiver goes to label 0, which binds the single trailing
				// argument as the column.
				return ExpandNineteenthFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation for label 0. Exactly one argument must follow the receiver, and it is bound
		/// unwrapped as ColumnReference.
		/// </summary>
		public Flowable BindEighteenthArgument(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ColumnReference, exp.car));
				return cframe;
			}
		}
		public Flowable ExpandNineteenthFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Dot)) != null)
			{
				return ValidateNineteenthBinding(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The receiver must pass the RecordsetRef type test before it is bound as Rs. It must then
		/// be followed by exactly one Id selector.
		/// </summary>
		public Flowable ValidateNineteenthBinding(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Compound.nil)
			{
				if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolNames.RecordsetRef, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Rs, exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return ExpandTwentiethFunctor(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ExpandTwentiethFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Id)) != null)
			{
				return CheckArgumentNilThird(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The Id selector's single argument must equal TypeNameRegistry.ItemMemberName, and the
		/// frame is returned unchanged.
		/// </summary>
		public Flowable CheckArgumentNilThird(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(TypeNameRegistry.ItemMemberName))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Builds the ValinArray call from the two bindings and is used for closureid 0.
		/// </summary>
		public Flowable BuildPairsCrossFourth(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolNames.ValinArray).apply(env.lookupVariable(SymbolNames.ToRes).apply(env.lookupVariable(SymbolNames.Rs).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.ToRes).apply(env.lookupVariable(SymbolNames.ColumnReference).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Continuation dispatcher for the flatmaps and promises created above. Labels 10, 9, 6, 5,
		/// 2 and 0 get a partial frame as arg and hold (rest, env, globals) in state. Labels 8 and
		/// 4 are promises that ignore arg and hold (exp, frame, env, globals). Labels 11, 7, 3 and
		/// 1 hold only globals and build the final call.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable r = null;
			switch(label)
			{
				case 11:
				{
					// The frame is taken from the head of the element that flatmap supplies and
					// adjoined to the closure's own env field, not to one stored in state. The
					// result is kept in the shared InternalFunction.addjoinresult field, which
					// each such label overwrites before building.
					InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					r = BuildPairsCross(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				}
				case 10:
				{
					r = EvaluateSecondArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				}
				case 9:
				{
					r = EvaluateFourthArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				}
				case 8:
				{
					r = CheckEqualityWithFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				}
				case 7:
				{
					InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					r = BuildPairsCrossSecond(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				}
				case 6:
				{
					r = BindNinthArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				}
				case 5:
				{
					r = EvaluateEleventhArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				}
				case 4:
				{
					r = CheckEqualityFourth((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				}
				case 3:
				{
					InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					r = BuildPairsCrossThird(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				}
				case 2:
				{
					r = EvaluateFifteenthArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				}
				case 1:
				{
					InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					r = BuildPairsCrossFourth(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				}
				case 0:
				{
					r = BindEighteenthArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				}
			}
			// A label outside 0–11 leaves r null, and that null is what the caller receives.
			return r;
		}

		/// <summary>
		/// Chooses which of the four shapes apply matches. Only the values 0 through 3 are handled.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Only env reaches the base closure. The globals argument is not stored, and each call
		/// receives globals anew as a parameter.
		/// </summary>
		public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			this.closureid = cid;
		}

		/// <summary>
		/// args is the argument list to match. exp chooses the mode: when it is CallXOperator,
		/// every matching frame is turned into a rewrite through flatmap. Otherwise only the first
		/// frame, taken with getHead, is used and the rewrite is built at once.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable result = null;
			Flowable r = null;
			switch(this.closureid)
			{
				case 3:
				{
					r = EvaluateFirstArgument(args, env, globals);
					// The test is against the shared empty-stream instance, which is what every
					// matcher returns on failure.
					if(r != KStream.theEmptyStream)
					{
						if(exp != SymbolNames.CallXOperator)
						{
							result = BuildPairsCross(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r.getHead()), globals);
						}
						else
						{
							// Each frame is rebuilt lazily through label 11, which adjoins that
							// frame and calls BuildPairsCross.
							result = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { globals }));
						}
					}
					break;
				}
				case 2:
				{
					r = EvaluateEighthArgument(args, env, globals);
					if(r != KStream.theEmptyStream)
					{
						if(exp != SymbolNames.CallXOperator)
						{
							result = BuildPairsCrossSecond(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r.getHead()), globals);
						}
						else
						{
							result = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { globals }));
						}
					}
					break;
				}
				case 1:
				{
					r = EvaluateFourteenthArgument(args, env, globals);
					if(r != KStream.theEmptyStream)
					{
						if(exp != SymbolNames.CallXOperator)
						{
							result = BuildPairsCrossThird(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r.getHead()), globals);
						}
						else
						{
							result = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { globals }));
						}
					}
					break;
				}
				case 0:
				{
					r = EvaluateEighteenthArgument(args, env, globals);
					if(r != KStream.theEmptyStream)
					{
						if(exp != SymbolNames.CallXOperator)
						{
							result = BuildPairsCrossFourth(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r.getHead()), globals);
						}
						else
						{
							result = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
						}
					}
					break;
				}
			}
			// Fallback when the pattern did not match. A closureid outside 0–3 leaves r null,
			// which skips this block and makes apply return null.
			if(r == KStream.theEmptyStream)
			{
				// In CallXOperator mode a failed match simply yields no results.
				if(exp == SymbolNames.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// Any other symbol is returned as it stands, so no rewrite happens.
					result = exp;
				}
				else
				{
					// Any exp that is neither CallXOperator nor a symbol ends evaluation with
					// OutOfTheLanguageException.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

		/// <summary>
		/// Rebinds the same shape to a new environment. Passing null for globals loses nothing,
		/// because the constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new QueryClosure(this.closureid, env, null);
		}

	}


}
