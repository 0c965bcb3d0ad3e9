/*
 * Matches an argument list against one of four expression shapes and, on a match, evaluates a call
 * of the ValinArray function from the environment. apply picks the shape by closureid. Each shape
 * is a chain of matchers that walks the argument list, checks functor names, literal members and
 * the RecordsetRef type, and binds Rs and ColumnReference into a frame. Any failed step returns
 * the empty stream. A matched frame is adjoined to the closure's environment, and a Build method
 * applies ValinArray to ToRes of each binding. Multiple matches are combined lazily through
 * flatmap and interleave, whose callbacks re-enter call with a numeric label and a state array
 * whose layout must agree with the matching case in call.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using SymbolNames = Zenletia.VBUpgrade.Mapping.SymbolNames;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbqqjoh_vujmt_mtq {
	/// <summary>
	/// The kind of matcher an instance performs is chosen by closureid; apart from that, an
	/// instance only carries the environment handed to the base class.
	/// </summary>
	[Serializable]
	public class StreamClosure : ClosureAtom {
		/// <summary>
		/// Continuation entry point for the GenericInternalFunction and GenericPromise objects
		/// created below. label selects the step, and state holds the captured values in the order
		/// of each object[] literal. Labels 0, 1, 4 and 7 finish a match, 3 and 6 match the
		/// remaining arguments against a frame, and 2 and 5 try the second literal alternative. An
		/// unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable res = null;
			switch (label) { 
			case 7: 
				// arg is a stream element from flatmap, and its head is the matched frame. The
				// frame extends the closure environment so the builder can look up Rs and
				// ColumnReference. The adjoined environment is stored in the static
				// InternalFunction.addjoinresult before being passed on.
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				res = BuildPairStream(InternalFunction.addjoinresult , (Globals) state[0]);
				break;
			case 6: 
				// arg is the frame from matching the first Call argument; state is the remaining
				// argument list, environment and globals captured in ParseClauseBody.
				res = ParseFirstClause((Compound) state[0], (Frame) arg , (Environment) state[1], (Globals) state[2]);
				break;
			case 5: 
				// Deferred alternative from ParseRemainder: state is the Id argument, the frame
				// from before the first literal check, the environment and globals.
				res = CheckDefaultLiteral((Sexp) state[0], (Frame) state[1] , (Environment) state[2], (Globals) state[3]);
				break;
			case 4: 
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				res = BuildNestedPairStream(InternalFunction.addjoinresult , (Globals) state[0]);
				break;
			case 3: 
				// Continuation from ParseEntryClause, with state captured the same way as for
				// label 6.
				res = ParseBindingList((Compound) state[0], (Frame) arg , (Environment) state[1], (Globals) state[2]);
				break;
			case 2: 
				// Deferred alternative from ParseListItem, with state laid out as for label 5.
				res = CheckAltLiteral((Sexp) state[0], (Frame) state[1] , (Environment) state[2], (Globals) state[3]);
				break;
			case 1: 
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				res = BuildRootPairStream(InternalFunction.addjoinresult , (Globals) state[0]);
				break;
			case 0: 
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				res = BuildEmptyPairStream(InternalFunction.addjoinresult , (Globals) state[0]);
				break;
			}
			return res;}
		/// <summary>
		/// Selects which of the four shapes apply matches; it is set only by the constructor and
		/// carried over by getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored, so getcopy can pass null for it.
		/// </summary>
		public StreamClosure(int cid, Environment env,Globals globals) : base(env) {
			closureid=cid;
		}
		/// <summary>
		/// When exp is not CallXOperator, only the first matching frame is used and a single
		/// ValinArray result is returned. When exp is CallXOperator, every matching frame is
		/// expanded through flatmap. With no match, CallXOperator gives the empty stream, a
		/// SymbolAtom exp is returned unchanged, and anything else throws
		/// OutOfTheLanguageException. A closureid outside 0 to 3 leaves both result and res null,
		/// so null is returned.
		/// </summary>
		public override Flowable apply(Compound args , Flowable exp , Globals globals) {
			Flowable res = null;
			Flowable result = null;
			bool condition;
			switch(closureid)  {
				case 0: 
					// Shape 0 is one argument ValinArrayAmp(r, c) with r of type RecordsetRef. For
					// example, args (ValinArrayAmp r c) yields the frame {Rs=r, ColumnReference=c}
					// and the value of ValinArray(ToRes(r), ToRes(c)).
					result = ParseThirdEntryList((Compound)args , env ,  globals);
					// This is a reference comparison with the shared empty stream, which every
					// failing matcher in this class returns.
					condition = (result!=KStream.theEmptyStream);
					if (condition) {
						condition = (exp!=SymbolNames.CallXOperator);
						if (condition) {
						res = BuildEmptyPairStream(env.adjoin((Frame) result.getHead()) , globals);
						} else {
							// Label 0 in call runs BuildEmptyPairStream for each frame, the same
							// builder as the single-result branch.
							res = result.flatmap(new GenericInternalFunction(this, 0, new object[]{globals}));
						}
					}
					break;
				case 1: 
					// Shape 1 is one argument Call(r, ParamList(c)) with r a RecordsetRef; flatmap
					// label 1 maps to BuildRootPairStream.
					result = ParseSecondEntryList((Compound)args , env ,  globals);
					condition = (result!=KStream.theEmptyStream);
					if (condition) {
						condition = (exp!=SymbolNames.CallXOperator);
						if (condition) {
						res = BuildRootPairStream(env.adjoin((Frame) result.getHead()) , globals);
						} else {
							res = result.flatmap(new GenericInternalFunction(this, 1, new object[]{globals}));
						}
					}
					break;
				case 2: 
					// Shape 2 is one argument ValinArrayAmp(Dot(r, Id(m)), c), where m equals
					// FieldsMemberName or RdoColumnsName; flatmap label 4 maps to
					// BuildNestedPairStream.
					result = ParseEntryList((Compound)args , env ,  globals);
					condition = (result!=KStream.theEmptyStream);
					if (condition) {
						condition = (exp!=SymbolNames.CallXOperator);
						if (condition) {
						res = BuildNestedPairStream(env.adjoin((Frame) result.getHead()) , globals);
						} else {
							res = result.flatmap(new GenericInternalFunction(this, 4, new object[]{globals}));
						}
					}
					break;
				case 3: 
					// Shape 3 is one argument Call(Dot(r, Id(m)), ParamList(c)) with the same two
					// choices for m; flatmap label 7 maps to BuildPairStream.
					result = ParseFirstElement((Compound)args , env ,  globals);
					condition = (result!=KStream.theEmptyStream);
					if (condition) {
						condition = (exp!=SymbolNames.CallXOperator);
						if (condition) {
						res = BuildPairStream(env.adjoin((Frame) result.getHead()) , globals);
						} else {
							res = result.flatmap(new GenericInternalFunction(this, 7, new object[]{globals}));
						}
					}
					break;
				}
			// This runs after the switch for every closureid, but only an empty result is handled
			// here, so a successful res is left as it is.
			condition = (result == KStream.theEmptyStream);
			if (condition) {
				condition = (exp == SymbolNames.CallXOperator);
				if (condition) {
					res = KStream.theEmptyStream;
				} else {
					condition = (exp is SymbolAtom);
					if (condition) {
						res = exp;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return res;}
		/// <summary>
		/// Entry for shape 3: starts from the empty frame PairFrame.nil and requires args to hold
		/// exactly one element.
		/// </summary>
		public Flowable ParseFirstElement(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
		// The negated test means exactly one element: not nil, and with a nil tail. The same test
		// recurs throughout the class.
		if (!((exp==Compound.nil) || (exp.cdr!=Compound.nil))) {
			return ParseFunctorClause(exp.car , cframe , env , globals);
		} else {
			return KStream.theEmptyStream;
		}
		}
		public Flowable ParseFunctorClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Call)) != null) {
				return ParseClauseBody(((Compound) exp).cdr , cframe , env , globals);
			}
			return KStream.theEmptyStream;}
		/// <summary>
		/// Matches the first Call argument as a Dot form. For each frame that yields, the rest of
		/// the arguments are matched through call label 6 (ParseFirstClause). A Call with no
		/// arguments fails.
		/// </summary>
		public Flowable ParseClauseBody(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp!=Compound.nil) {
			Flowable result = ParseThirdFunctor(exp.car , cframe , env , globals);
			return result.flatmap(new GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
		} else {
			return KStream.theEmptyStream;
		}
		}
		/// <summary>
		/// The remaining Call arguments must be exactly one element, which must be a ParamList
		/// form.
		/// </summary>
		public Flowable ParseFirstClause(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!((exp==Compound.nil) || (exp.cdr!=Compound.nil))) {
			return ParseSecondFunctor(exp.car , cframe , env , globals);
		} else {
			return KStream.theEmptyStream;
		}
		}
		public Flowable ParseSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.ParamList)) != null) {
				return BindSingleArgument(((Compound) exp).cdr , cframe , env , globals);
			}
			return KStream.theEmptyStream;}
		/// <summary>
		/// ParamList must hold exactly one element, bound to ColumnReference; the extended frame
		/// itself is returned as the successful match.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!((exp==Compound.nil) || (exp.cdr!=Compound.nil))) {
			cframe = cframe.addBinding(new Binding(SymbolNames.ColumnReference , (Flowable) exp.car)); 
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
		}
		public Flowable ParseThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Dot)) != null) {
				return ParseTypedBinding(((Compound) exp).cdr , cframe , env , globals);
			}
			return KStream.theEmptyStream;}
		/// <summary>
		/// Requires a first element of type RecordsetRef, bound to Rs, followed by exactly one more
		/// element that must be an Id form. A Dot with only r, or with more than two elements,
		/// fails.
		/// </summary>
		public Flowable ParseTypedBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp==Compound.nil) {
				return KStream.theEmptyStream;
			}
			if (!AMHelper.isType(SymbolNames.RecordsetRef, exp.car, env, globals)) {
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolNames.Rs , (Flowable) exp.car)); 
			exp = exp.cdr;
		if (!((exp==Compound.nil) || (exp.cdr!=Compound.nil))) {
			return ParseFourthFunctor(exp.car , cframe , env , globals);
		} else {
			return KStream.theEmptyStream;
		}
		}
		public Flowable ParseFourthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Id)) != null) {
				return ParseFourthClause(((Compound) exp).cdr , cframe , env , globals);
			}
			return KStream.theEmptyStream;}
		public Flowable ParseFourthClause(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!((exp==Compound.nil) || (exp.cdr!=Compound.nil))) {
			return ParseRemainder(exp.car , cframe , env , globals);
		} else {
			return KStream.theEmptyStream;
		}
		}
		/// <summary>
		/// Both literal checks run on the same Id argument from the same starting frame. The
		/// FieldsMemberName check runs now, while the RdoColumnsName check is deferred in a promise
		/// run through call label 5. interleave merges their results, so m matching either literal
		/// succeeds.
		/// </summary>
		public Flowable ParseRemainder(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame initialcframe = cframe;
			Flowable result_continuation = null;
			result_continuation = CheckFalseLiteral(exp , cframe , env , globals );
			return result_continuation.interleave(new GenericPromise(this, 5, new object[]{exp, initialcframe, env, globals}));
		}
		/// <summary>
		/// Compares by equalp value rather than identity; on success the frame passes through
		/// unchanged, since the literal binds nothing.
		/// </summary>
		public Flowable CheckDefaultLiteral(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(TypeNameRegistry.RdoColumnsName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable CheckFalseLiteral(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(TypeNameRegistry.FieldsMemberName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Needs Rs and ColumnReference bound in env, with ValinArray and ToRes visible there. Each
		/// ToRes call gets its variable consed onto Compound.nil, and the two results form the
		/// argument list for ValinArray. For the frame {Rs=r, ColumnReference=c} this evaluates
		/// ValinArray(ToRes(r), ToRes(c)). The three other Build methods have the same body.
		/// </summary>
		public Flowable BuildPairStream(Environment env , Globals globals) {
			return env.lookupVariable(SymbolNames.ValinArray).apply((env.lookupVariable(SymbolNames.ToRes).apply(env.lookupVariable(SymbolNames.Rs).crossCons(Compound.nil), null, globals)).crossCons((env.lookupVariable(SymbolNames.ToRes).apply(env.lookupVariable(SymbolNames.ColumnReference).crossCons(Compound.nil), null, globals)).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Entry for shape 2, with the same one-element requirement as ParseFirstElement.
		/// </summary>
		public Flowable ParseEntryList(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
		if (!((exp==Compound.nil) || (exp.cdr!=Compound.nil))) {
			return ParseEntryFunctor(exp.car , cframe , env , globals);
		} else {
			return KStream.theEmptyStream;
		}
		}
		public Flowable ParseEntryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.ValinArrayAmp)) != null) {
				return ParseEntryClause(((Compound) exp).cdr , cframe , env , globals);
			}
			return KStream.theEmptyStream;}
		/// <summary>
		/// After the Dot form matches the first ValinArrayAmp argument, call label 3
		/// (ParseBindingList) requires exactly one remaining argument and binds it to
		/// ColumnReference.
		/// </summary>
		public Flowable ParseEntryClause(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp!=Compound.nil) {
			Flowable result = ParseListFunctor(exp.car , cframe , env , globals);
			return result.flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
		} else {
			return KStream.theEmptyStream;
		}
		}
		public Flowable ParseBindingList(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!((exp==Compound.nil) || (exp.cdr!=Compound.nil))) {
			cframe = cframe.addBinding(new Binding(SymbolNames.ColumnReference , (Flowable) exp.car)); 
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
		}
		public Flowable ParseListFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Dot)) != null) {
				return ParseListClause(((Compound) exp).cdr , cframe , env , globals);
			}
			return KStream.theEmptyStream;}
		/// <summary>
		/// Same checks as ParseTypedBinding, applied to the first ValinArrayAmp argument.
		/// </summary>
		public Flowable ParseListClause(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp==Compound.nil) {
				return KStream.theEmptyStream;
			}
			if (!AMHelper.isType(SymbolNames.RecordsetRef, exp.car, env, globals)) {
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolNames.Rs , (Flowable) exp.car)); 
			exp = exp.cdr;
		if (!((exp==Compound.nil) || (exp.cdr!=Compound.nil))) {
			return ParseListFunctorTail(exp.car , cframe , env , globals);
		} else {
			return KStream.theEmptyStream;
		}
		}
		public Flowable ParseListFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Id)) != null) {
				return ParseListTail(((Compound) exp).cdr , cframe , env , globals);
			}
			return KStream.theEmptyStream;}
		public Flowable ParseListTail(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!((exp==Compound.nil) || (exp.cdr!=Compound.nil))) {
			return ParseListItem(exp.car , cframe , env , globals);
		} else {
			return KStream.theEmptyStream;
		}
		}
		/// <summary>
		/// Same two-literal alternation as ParseRemainder, with the deferred RdoColumnsName check
		/// run through call label 2.
		/// </summary>
		public Flowable ParseListItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame initialcframe = cframe;
			Flowable result_continuation = null;
			result_continuation = CheckSecondLiteral(exp , cframe , env , globals );
			return result_continuation.interleave(new GenericPromise(this, 2, new object[]{exp, initialcframe, env, globals}));
		}
		public Flowable CheckAltLiteral(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(TypeNameRegistry.RdoColumnsName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable CheckSecondLiteral(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(TypeNameRegistry.FieldsMemberName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable BuildNestedPairStream(Environment env , Globals globals) {
			return env.lookupVariable(SymbolNames.ValinArray).apply((env.lookupVariable(SymbolNames.ToRes).apply(env.lookupVariable(SymbolNames.Rs).crossCons(Compound.nil), null, globals)).crossCons((env.lookupVariable(SymbolNames.ToRes).apply(env.lookupVariable(SymbolNames.ColumnReference).crossCons(Compound.nil), null, globals)).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Entry for shape 1, starting from the empty frame.
		/// </summary>
		public Flowable ParseSecondEntryList(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
		if (!((exp==Compound.nil) || (exp.cdr!=Compound.nil))) {
			return ParseSecondEntryFunctor(exp.car , cframe , env , globals);
		} else {
			return KStream.theEmptyStream;
		}
		}
		public Flowable ParseSecondEntryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Call)) != null) {
				return ParseSecondEntryClause(((Compound) exp).cdr , cframe , env , globals);
			}
			return KStream.theEmptyStream;}
		/// <summary>
		/// Unlike shape 3, the first Call argument must be the recordset itself rather than a Dot
		/// form, and it must be followed by exactly one ParamList form.
		/// </summary>
		public Flowable ParseSecondEntryClause(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp==Compound.nil) {
				return KStream.theEmptyStream;
			}
			if (!AMHelper.isType(SymbolNames.RecordsetRef, exp.car, env, globals)) {
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolNames.Rs , (Flowable) exp.car)); 
			exp = exp.cdr;
		if (!((exp==Compound.nil) || (exp.cdr!=Compound.nil))) {
			return ParseSecondEntryTail(exp.car , cframe , env , globals);
		} else {
			return KStream.theEmptyStream;
		}
		}
		public Flowable ParseSecondEntryTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.ParamList)) != null) {
				return ParseSecondEntryBind(((Compound) exp).cdr , cframe , env , globals);
			}
			return KStream.theEmptyStream;}
		public Flowable ParseSecondEntryBind(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!((exp==Compound.nil) || (exp.cdr!=Compound.nil))) {
			cframe = cframe.addBinding(new Binding(SymbolNames.ColumnReference , (Flowable) exp.car)); 
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
		}
		public Flowable BuildRootPairStream(Environment env , Globals globals) {
			return env.lookupVariable(SymbolNames.ValinArray).apply((env.lookupVariable(SymbolNames.ToRes).apply(env.lookupVariable(SymbolNames.Rs).crossCons(Compound.nil), null, globals)).crossCons((env.lookupVariable(SymbolNames.ToRes).apply(env.lookupVariable(SymbolNames.ColumnReference).crossCons(Compound.nil), null, globals)).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Entry for shape 0, starting from the empty frame.
		/// </summary>
		public Flowable ParseThirdEntryList(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
		if (!((exp==Compound.nil) || (exp.cdr!=Compound.nil))) {
			return ParseThirdEntryFunctor((exp.car) , cframe , env , globals);
		} else {
			return KStream.theEmptyStream;
		}
		}
		public Flowable ParseThirdEntryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.ValinArrayAmp)) != null) {
				return ParseTwoArgBinding(((Compound) exp).cdr , cframe , env , globals);
			}
			return KStream.theEmptyStream;}
		/// <summary>
		/// The exact count of 2 rejects every other arity and ensures exp.cdr is non-nil when the
		/// second binding reads exp.car.
		/// </summary>
		public Flowable ParseTwoArgBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() != 2) {
				return KStream.theEmptyStream;
			}
			if (!AMHelper.isType(SymbolNames.RecordsetRef, exp.car, env, globals)) {
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolNames.Rs , (Flowable) exp.car)); 
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolNames.ColumnReference , (Flowable) exp.car)); 
			return cframe;
		}
		public Flowable BuildEmptyPairStream(Environment env , Globals globals) {
			return env.lookupVariable(SymbolNames.ValinArray).apply((env.lookupVariable(SymbolNames.ToRes).apply(env.lookupVariable(SymbolNames.Rs).crossCons(Compound.nil), null, globals)).crossCons((env.lookupVariable(SymbolNames.ToRes).apply(env.lookupVariable(SymbolNames.ColumnReference).crossCons(Compound.nil), null, globals)).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Rebinds the same matcher to another environment, keeping closureid; globals is not
		/// needed by the constructor.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new StreamClosure(closureid, env, null);
		}
	}
}
