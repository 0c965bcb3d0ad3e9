/*
 * Implements five closure behaviours, chosen by closureid, for a pattern-driven rewriting runtime.
 * Each behaviour turns a matched argument term into a new syntax tree by applying node-building
 * closures looked up from the environment. apply first runs an arity binder that returns either a
 * Frame or KStream.theEmptyStream. On success it adjoins that frame to the captured environment
 * and runs a rule body, which then tests the argument against PairFunctor and SequenceFunctor
 * shapes. Sequence matches continue through flatmap, which re-enters this object via call with a
 * numeric label and a packed state array, and the one-element argument lists passed to Identifier
 * are built once and cached in VbMappingConstants slots.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using QuerySymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_HpupUpUszDbudi_mtq.QuerySymbols;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_5_mtq
{
	/// <summary>
	/// Each instance pairs one behaviour, picked by closureid, with the environment handed to the
	/// base constructor; apply reads that environment as env.
	/// </summary>
	[Serializable]
	public class ClauseClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the branch in apply. Only 0 to 4 are handled; any other value leaves both result
		/// and aframe null, so apply returns null without reaching the fallback.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only the id and env are kept, which is why getcopy
		/// can pass null for it.
		/// </summary>
		public ClauseClosure(int cid, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Continuation entry for the GenericInternalFunction objects that ProcessOperandList
		/// (label 1) and ProcessCallOperands (label 0) give to flatmap. state is the array packed
		/// there: remaining operand list, env, globals, in that order. arg is a frame that already
		/// holds LeftVariable and RightVariable. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result_Renamed = null;
			switch (label)
			{
				// Both labels run the same test: exactly one operand may remain, and it is added
				// to the frame as TailVariable.
				case 1 : result_Renamed = BindFrameOperand((Compound) state[0], (Kablok.Runtime.evaluator.environments.Frame) arg, (Kablok.Runtime.evaluator.environments.Environment) state[1], (Kablok.Runtime.evaluator.Globals) state[2]); break;
				case 0 : result_Renamed = BindCallFrame(((Compound) state[0]), (Kablok.Runtime.evaluator.environments.Frame) arg, (Kablok.Runtime.evaluator.environments.Environment) state[1], (Kablok.Runtime.evaluator.Globals) state[2]); break;
			}
			return result_Renamed;
		}
		
		/// <summary>
		/// Invocation entry with argument list args. A binder first checks the argument count. Only
		/// when it returns a Frame does the rule body run, in env extended with that frame. When
		/// the binder returns the empty stream, the fallback below picks the result from exp
		/// instead.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable result_Renamed = null, aframe = null;
			switch (closureid)
			{
				
				// Id 3 takes no arguments. It is the closure created in EvaluateSecondRule, and
				// its body reads LeftVariable and TailVariable from the environment captured
				// there. Any non-empty args makes the match fail.
				case 3: if ((args == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						aframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result_Renamed = BuildCallExpression(env.adjoin((Kablok.Runtime.evaluator.environments.Frame) aframe.getHead()), globals);
					}
					else
					{
						aframe = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				// Id 4 needs exactly one argument, bound to ArgumentVariable, and hands it to the
				// first rule.
				case 4: aframe = BindFirstArgument(args, env, globals);
					if (!((aframe == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						result_Renamed = RunFirstRule(env.adjoin((Kablok.Runtime.evaluator.environments.Frame) aframe.getHead()), globals);
					}
					break;
				
				// Id 2 needs exactly one argument and hands it to the second rule.
				case 2: aframe = BindHeadArgument(args, env, globals);
					if (!((aframe == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						result_Renamed = RunSecondRule(env.adjoin((Kablok.Runtime.evaluator.environments.Frame) aframe.getHead()), globals);
					}
					break;
				
				// Id 1 needs exactly one argument but binds none of it, so its result is the same
				// for every accepted argument.
				case 1: aframe = ReturnEmptyFrame(args, env, globals);
					if (!((aframe == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						result_Renamed = ApplyHeadVariable(env.adjoin((Kablok.Runtime.evaluator.environments.Frame) aframe.getHead()), globals);
					}
					break;
				
				// Id 0 needs exactly one argument and hands it to the third rule.
				case 0: aframe = BindHeadOperandList(args, env, globals);
					if (!((aframe == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						result_Renamed = RunThirdRule(env.adjoin((Kablok.Runtime.evaluator.environments.Frame) aframe.getHead()), globals);
					}
					break;
				}
			// Reached only when the argument count did not fit. A shape mismatch inside a rule
			// body does not get here, because those bodies return Compound.nil. If exp is
			// EmptyStreamSymbol the empty stream is returned, any other SymbolAtom is returned as
			// is, and every other value throws OutOfTheLanguageException.
			if ((aframe == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if ((exp == QuerySymbols.EmptyStreamSymbol))
				{
					result_Renamed = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result_Renamed = exp;
				}
				else
				{
					throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result_Renamed;
		}

		/// <summary>
		/// Binds the same behaviour to another environment. Passing null for globals is harmless
		/// because the constructor discards it.
		/// </summary>
		public override ClosureAtom getcopy(Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ClauseClosure(closureid, env, null);
		}

		/// <summary>
		/// Arity check for id 4. For args (x) it returns a fresh frame with ArgumentVariable = x;
		/// for () or (x y) it returns KStream.theEmptyStream. The empty if-branch is the failure
		/// path, which falls through to the final return.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame frame = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
			}
			else
			{
				frame = frame.addBinding(new Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.ArgumentVariable, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Forwards to EvaluateFirstRule; env already holds ArgumentVariable from
		/// BindFirstArgument.
		/// </summary>
		public Flowable RunFirstRule(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateFirstRule(env, globals);
		}
		/// <summary>
		/// Tries two argument shapes in order. A two-operand pair such as (pair a b) yields a
		/// left-nested member-access chain over SystemNamespaceKey, ThreadingKey, ThreadKey,
		/// CurrentThreadKey and ManagedThreadIdKey. Failing that, a sequence like (seq (pair a b)
		/// t) yields UnsupportedMember applied to ThreadIdKey. Any other shape returns
		/// Compound.nil. Neither result uses the bound operand values.
		/// </summary>
		public Flowable EvaluateFirstRule(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// lookupVariable returns a Flowable, and getHead takes the bound term out of it.
			Sexp head = env.lookupVariable(QuerySymbols.ArgumentVariable).getHead();
			Flowable aframe = null;
			// Both patterns below start from this empty frame. Each binder returns its extended
			// frame instead of reassigning this variable, so the second attempt begins without
			// bindings from the first.
			Kablok.Runtime.evaluator.environments.Frame frame = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((aframe = DispatchPairOperands(head, frame, env, globals)) != (Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) aframe.getHead());
				// The innermost MemberAccess joins the SystemNamespaceKey and ThreadingKey
				// identifiers. Each outer one takes the previous result as its object and adds the
				// next identifier, so reading from the inside out gives the five keys in order.
				// Every slot is filled with a one-element list on first use and reused later,
				// including by the other rules.
				return env.lookupVariable(QuerySymbols.MemberAccess).apply(
					env.lookupVariable(QuerySymbols.MemberAccess).apply(
						env.lookupVariable(QuerySymbols.MemberAccess).apply(
							env.lookupVariable(QuerySymbols.MemberAccess).apply(
								env.lookupVariable(QuerySymbols.Identifier).apply(VbMappingConstants.CompoundSlot61 ?? (VbMappingConstants.CompoundSlot61 = new Compound((Sexp) VbMappingConstants.SystemNamespaceKey, Compound.nil)), null, globals).crossCons(
								env.lookupVariable(QuerySymbols.Identifier).apply(VbMappingConstants.CompoundSlot13 ?? (VbMappingConstants.CompoundSlot13 = new Compound((Sexp) VbMappingConstants.ThreadingKey, Compound.nil)), null, globals).crossCons(Compound.nil)),
								null, globals).crossCons(
							env.lookupVariable(QuerySymbols.Identifier).apply(VbMappingConstants.CompoundSlot12 ?? (VbMappingConstants.CompoundSlot12 = new Compound((Sexp) VbMappingConstants.ThreadKey, Compound.nil)), null, globals).crossCons(Compound.nil)),
							null, globals).crossCons(
						env.lookupVariable(QuerySymbols.Identifier).apply(VbMappingConstants.CompoundSlot11 ?? (VbMappingConstants.CompoundSlot11 = new Compound((Sexp) VbMappingConstants.CurrentThreadKey, Compound.nil)), null, globals).crossCons(Compound.nil)),
						null, globals).crossCons(
					env.lookupVariable(QuerySymbols.Identifier).apply(VbMappingConstants.CompoundSlot10 ?? (VbMappingConstants.CompoundSlot10 = new Compound((Sexp) VbMappingConstants.ManagedThreadIdKey, Compound.nil)), null, globals).crossCons(Compound.nil)),
					null, globals);
			}
			else
			{
				// Second shape: SequenceFunctor with a pair first and exactly one tail term,
				// matched through the label-1 continuation.
				aframe = MatchFunctorOperands(head, frame, env, globals);
				if ((aframe != KStream.theEmptyStream))
				{
					env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) aframe.getHead());
					return env.lookupVariable(QuerySymbols.UnsupportedMember).apply(VbMappingConstants.CompoundSlot09 ?? (VbMappingConstants.CompoundSlot09 = new Compound((Sexp) VbMappingConstants.ThreadIdKey, Compound.nil)), null, globals);
				}
				else
				{
					return Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
			}
		}

		/// <summary>
		/// Checks that exp is headed by SequenceFunctor. A non-null result is cast to Compound, and
		/// its cdr, the operand list, goes to ProcessOperandList; other terms give the empty
		/// stream.
		/// </summary>
		public Flowable MatchFunctorOperands(Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp) QuerySymbols.SequenceFunctor)) != null)
			{
				return ProcessOperandList(((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first operand as a pair, then sends each resulting frame through call with
		/// label 1 to bind the one remaining operand. Trace: operands ((pair a b) t) give {Left=a,
		/// Right=b} and then add Tail=t. ((pair a b)) and ((pair a b) t u) fail at the tail step,
		/// and an empty list fails at once.
		/// </summary>
		public Flowable ProcessOperandList(Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Compound.nil))
			{
				// The state array order must match the casts in call: the remaining Compound
				// first, then the Environment, then the Globals.
				return MatchPairFunctor(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction((DelayedCallInterface) this, 1, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label-1 continuation. It succeeds only when exactly one operand remains, adding
		/// TailVariable to the frame built by the pair match.
		/// </summary>
		public Flowable BindFrameOperand(Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
			}
			else
			{
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.TailVariable, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only PairFunctor terms and passes their operand list to BindPairOperands.
		/// </summary>
		public Flowable MatchPairFunctor(Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp) QuerySymbols.PairFunctor)) != null)
			{
				return BindPairOperands(((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs exactly two operands. (a b) binds LeftVariable = a and then RightVariable = b onto
		/// cframe; a list of any other length gives the empty stream.
		/// </summary>
		public Flowable BindPairOperands(Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.LeftVariable, (Flowable) exp.car));
				// Steps to the second operand so the next car is the right-hand value.
				exp = exp.cdr;
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.RightVariable, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Pair test used by the first rule's first alternative, binding through
		/// BindPairOperandList.
		/// </summary>
		public Flowable DispatchPairOperands(Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp) QuerySymbols.PairFunctor)) != null)
			{
				return BindPairOperandList(((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same two-operand rule as BindPairOperands: Left and Right for exactly two operands, the
		/// empty stream otherwise.
		/// </summary>
		public Flowable BindPairOperandList(Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.LeftVariable, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.RightVariable, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Arity check for id 2, with the same one-argument rule as BindFirstArgument.
		/// </summary>
		public Flowable BindHeadArgument(Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame frame = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
			}
			else
			{
				frame = frame.addBinding(new Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.ArgumentVariable, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Forwards to EvaluateSecondRule with ArgumentVariable already bound.
		/// </summary>
		public Flowable RunSecondRule(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateSecondRule(env, globals);
		}
		/// <summary>
		/// A two-operand pair yields MemberAccess of FilePrivatePartKey on an Invocation of
		/// QualifiedGetVersionInfoKey. That Invocation's single argument is the LocationKey member
		/// of the invoked SystemNamespaceKey.ReflectionKey.AssemblyKey.GetExecutingAssemblyKey
		/// chain. A sequence of a pair and one tail term yields a RewriteRule call instead, and any
		/// other shape returns Compound.nil.
		/// </summary>
		public Flowable EvaluateSecondRule(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp head = env.lookupVariable(QuerySymbols.ArgumentVariable).getHead();
			Flowable aframe = null;
			Kablok.Runtime.evaluator.environments.Frame frame = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((aframe = DispatchNestedOperands(head, frame, env, globals)) != (Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) aframe.getHead());
				// Invocation lists hold the callee first, then the arguments. The inner Invocation
				// receives only the GetExecutingAssemblyKey access, so it has no arguments. The
				// outer one receives the QualifiedGetVersionInfoKey identifier plus one argument.
				return env.lookupVariable(QuerySymbols.MemberAccess).apply(
					env.lookupVariable(QuerySymbols.Invocation).apply(
						env.lookupVariable(QuerySymbols.Identifier).apply(VbMappingConstants.CompoundSlot62 ?? (VbMappingConstants.CompoundSlot62 = new Compound((Sexp) VbMappingConstants.QualifiedGetVersionInfoKey, Compound.nil)), null, globals).crossCons(
						env.lookupVariable(QuerySymbols.MemberAccess).apply(
							env.lookupVariable(QuerySymbols.Invocation).apply(
								env.lookupVariable(QuerySymbols.MemberAccess).apply(
									env.lookupVariable(QuerySymbols.MemberAccess).apply(
										env.lookupVariable(QuerySymbols.MemberAccess).apply(
											env.lookupVariable(QuerySymbols.Identifier).apply(VbMappingConstants.CompoundSlot61 ?? (VbMappingConstants.CompoundSlot61 = new Compound((Sexp) VbMappingConstants.SystemNamespaceKey, Compound.nil)), null, globals).crossCons(
											env.lookupVariable(QuerySymbols.Identifier).apply(VbMappingConstants.CompoundSlot60 ?? (VbMappingConstants.CompoundSlot60 = new Compound((Sexp) VbMappingConstants.ReflectionKey, Compound.nil)), null, globals).crossCons(Compound.nil)),
											null, globals).crossCons(
										env.lookupVariable(QuerySymbols.Identifier).apply(VbMappingConstants.CompoundSlot59 ?? (VbMappingConstants.CompoundSlot59 = new Compound((Sexp) VbMappingConstants.AssemblyKey, Compound.nil)), null, globals).crossCons(Compound.nil)),
										null, globals).crossCons(
									env.lookupVariable(QuerySymbols.Identifier).apply(VbMappingConstants.CompoundSlot58 ?? (VbMappingConstants.CompoundSlot58 = new Compound((Sexp) VbMappingConstants.GetExecutingAssemblyKey, Compound.nil)), null, globals).crossCons(Compound.nil)),
									null, globals).crossCons(Compound.nil),
								null, globals).crossCons(
							env.lookupVariable(QuerySymbols.Identifier).apply(VbMappingConstants.CompoundSlot57 ?? (VbMappingConstants.CompoundSlot57 = new Compound((Sexp) VbMappingConstants.LocationKey, Compound.nil)), null, globals).crossCons(Compound.nil)),
							null, globals).crossCons(Compound.nil)),
						null, globals).crossCons(
					env.lookupVariable(QuerySymbols.Identifier).apply(VbMappingConstants.CompoundSlot18 ?? (VbMappingConstants.CompoundSlot18 = new Compound((Sexp) VbMappingConstants.FilePrivatePartKey, Compound.nil)), null, globals).crossCons(Compound.nil)),
					null, globals);
			}
			else
			{
				// Uses the label-0 continuation chain, so the tail is bound by BindCallFrame
				// rather than BindFrameOperand.
				aframe = DispatchCallOperands(head, frame, env, globals);
				if ((aframe != KStream.theEmptyStream))
				{
					env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) aframe.getHead());
					// RewriteRule receives three items. The first is the RevisionKey constant. The
					// second is a sequence term rebuilt from the bound Left, Right and Tail
					// values. The third is a new id-3 closure that captures this env. That closure
					// later reads LeftVariable and TailVariable, so it must be created after the
					// adjoin above.
					return env.lookupVariable(QuerySymbols.RewriteRule).apply(((Sexp) VbMappingConstants.RevisionKey).crossCons(env.lookupVariable(QuerySymbols.SequenceFunctor).apply(env.lookupVariable(QuerySymbols.PairFunctor).apply(env.lookupVariable(QuerySymbols.LeftVariable).crossCons(env.lookupVariable(QuerySymbols.RightVariable).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(QuerySymbols.TailVariable).crossCons(Compound.nil)), null, globals).crossCons(new ClauseClosure(3, env, globals).crossCons(Compound.nil))), null, globals);
				}
				else
				{
					return Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
			}
		}
		/// <summary>
		/// Body of id 3. It applies ResultBuilder to two parts: the RevisionKey member of
		/// ExpressionWrapper(Left, EmptyArguments()), and ExpressionWrapper(Tail). Left and Tail
		/// resolve through the environment captured when EvaluateSecondRule created the closure;
		/// RightVariable is not read.
		/// </summary>
		public Flowable BuildCallExpression(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(QuerySymbols.ResultBuilder).apply(
				env.lookupVariable(QuerySymbols.MemberAccess).apply(
					env.lookupVariable(QuerySymbols.ExpressionWrapper).apply(env.lookupVariable(QuerySymbols.LeftVariable).crossCons(env.lookupVariable(QuerySymbols.EmptyArguments).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(
					env.lookupVariable(QuerySymbols.Identifier).apply(VbMappingConstants.CompoundSlot17 ?? (VbMappingConstants.CompoundSlot17 = new Compound((Sexp) VbMappingConstants.RevisionKey, Compound.nil)), null, globals).crossCons(Compound.nil)),
					null, globals).crossCons(
				env.lookupVariable(QuerySymbols.ExpressionWrapper).apply(env.lookupVariable(QuerySymbols.TailVariable).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)),
				null, globals);
		}
		/// <summary>
		/// Sequence test for the second rule's second alternative; the operands go to
		/// ProcessCallOperands.
		/// </summary>
		public Flowable DispatchCallOperands(Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp) QuerySymbols.SequenceFunctor)) != null)
			{
				return ProcessCallOperands(((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Works like ProcessOperandList, but its continuation carries label 0, so call routes to
		/// BindCallFrame. The {rest, env, globals} order must stay in step with the casts in call.
		/// </summary>
		public Flowable ProcessCallOperands(Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return DispatchCallArgument(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction((DelayedCallInterface) this, 0, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label-0 continuation. It succeeds only when exactly one operand remains, which becomes
		/// TailVariable.
		/// </summary>
		public Flowable BindCallFrame(Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
			}
			else
			{
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.TailVariable, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first sequence operand must be a PairFunctor term; its operands go to BindCallPair.
		/// </summary>
		public Flowable DispatchCallArgument(Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp) QuerySymbols.PairFunctor)) != null)
			{
				return BindCallPair(((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly two operands bind Left and Right in order; any other count gives the empty
		/// stream.
		/// </summary>
		public Flowable BindCallPair(Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.LeftVariable, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.RightVariable, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Pair test for the second rule's first alternative.
		/// </summary>
		public Flowable DispatchNestedOperands(Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp) QuerySymbols.PairFunctor)) != null)
			{
				return BindNestedPairOperands(((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same two-operand binding as the other pair binders; any other length fails with the
		/// empty stream.
		/// </summary>
		public Flowable BindNestedPairOperands(Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.LeftVariable, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.RightVariable, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Arity check for id 1. One argument is required but not bound, so on success the frame is
		/// the empty PairFrame.nil.
		/// </summary>
		public Flowable ReturnEmptyFrame(Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame frame = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
			}
			else
			{
				return frame;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Returns an Identifier node for SystemProductNameKey. The only environment lookup is
		/// Identifier itself.
		/// </summary>
		public Flowable ApplyHeadVariable(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(QuerySymbols.Identifier).apply(VbMappingConstants.CompoundSlot20 ?? (VbMappingConstants.CompoundSlot20 = new Compound((Sexp) VbMappingConstants.SystemProductNameKey, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Arity check for id 0, with the same one-argument rule as BindFirstArgument.
		/// </summary>
		public Flowable BindHeadOperandList(Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame frame = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
			}
			else
			{
				frame = frame.addBinding(new Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.ArgumentVariable, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
		public Flowable RunThirdRule(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateThirdRule(env, globals);
		}
		/// <summary>
		/// Accepts only a two-operand pair, which leads to EvaluateDefinitionBody; every other
		/// shape returns Compound.nil.
		/// </summary>
		public Flowable EvaluateThirdRule(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp head = env.lookupVariable(QuerySymbols.ArgumentVariable).getHead();
			Flowable aframe = null;
			Kablok.Runtime.evaluator.environments.Frame frame = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((aframe = DispatchDefinitionOperands(head, frame, env, globals)) != (Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) aframe.getHead());
				return EvaluateDefinitionBody(env, globals);
			}
			else
			{
				return Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}

		/// <summary>
		/// Emits statements that declare a fresh variable and returns a condition that reads it.
		/// The order matters: TempVariable must be defined first, because both the emitted
		/// declaration and the returned expression look it up.
		/// </summary>
		public Flowable EvaluateDefinitionBody(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Environment definitionEnv = env;
			// definitionEnv is the same object as env, so the definition below is visible to every
			// later lookup. forceAllSolutions runs NewTempName on ProcessesKey before the code
			// continues.
			SymbolAtom tempSymbol = QuerySymbols.TempVariable;
			((Sexp) definitionEnv.defineVariable(tempSymbol, env.lookupVariable(QuerySymbols.NewTempName).apply(VbMappingConstants.CompoundSlot27 ?? (VbMappingConstants.CompoundSlot27 = new Compound((Sexp) VbMappingConstants.ProcessesKey, Compound.nil)), null, globals))).forceAllSolutions();
			// Applies the_sexecuting, built from StatementContext and EmitStatements, to
			// StatementList(empty Block, Block(Declaration(temp, ArrayType(ArrayRank(), TypeName
			// ProcessTypeKey), Invocation(GetProcessesByNameKey, ProcessNameKey member of
			// GetCurrentProcessKey())))). The Declaration list holds three items: name, type and
			// initial value. The result is forced and then dropped.
			Kablok.Runtime.matcher.MUtils.the_sexecuting(QuerySymbols.StatementContext, env.lookupVariable(QuerySymbols.EmitStatements)).apply(
				env.lookupVariable(QuerySymbols.StatementList).apply(
					env.lookupVariable(QuerySymbols.Block).apply(Compound.nil, null, globals).crossCons(
						env.lookupVariable(QuerySymbols.Block).apply(
							env.lookupVariable(QuerySymbols.Declaration).apply(
								env.lookupVariable(QuerySymbols.TempVariable).crossCons(
									env.lookupVariable(QuerySymbols.ArrayType).apply(
										env.lookupVariable(QuerySymbols.ArrayRank).apply(Compound.nil, null, globals).crossCons(
											env.lookupVariable(QuerySymbols.TypeName).apply(VbMappingConstants.CompoundSlot26 ?? (VbMappingConstants.CompoundSlot26 = new Compound((Sexp) VbMappingConstants.ProcessTypeKey, Compound.nil)), null, globals).crossCons(Compound.nil)),
										null, globals).crossCons(
									env.lookupVariable(QuerySymbols.Invocation).apply(
										env.lookupVariable(QuerySymbols.Identifier).apply(VbMappingConstants.CompoundSlot25 ?? (VbMappingConstants.CompoundSlot25 = new Compound((Sexp) VbMappingConstants.GetProcessesByNameKey, Compound.nil)), null, globals).crossCons(
											env.lookupVariable(QuerySymbols.MemberAccess).apply(
												env.lookupVariable(QuerySymbols.Invocation).apply(
													env.lookupVariable(QuerySymbols.Identifier).apply(VbMappingConstants.CompoundSlot24 ?? (VbMappingConstants.CompoundSlot24 = new Compound((Sexp) VbMappingConstants.GetCurrentProcessKey, Compound.nil)), null, globals).crossCons(Compound.nil),
													null, globals).crossCons(
												env.lookupVariable(QuerySymbols.Identifier).apply(VbMappingConstants.CompoundSlot23 ?? (VbMappingConstants.CompoundSlot23 = new Compound((Sexp) VbMappingConstants.ProcessNameKey, Compound.nil)), null, globals).crossCons(Compound.nil)),
												null, globals).crossCons(Compound.nil)),
										null, globals).crossCons(Compound.nil))),
								null, globals).crossCons(Compound.nil),
							null, globals).crossCons(Compound.nil)),
					null, globals).crossCons(Compound.nil),
				null, globals).forceAllSolutions();
			// Returns ConditionJoin of CountComparison(temp.LengthKey, OneValue) and
			// StartTimeComparison(GetCurrentProcessKey().StartTimeKey,
			// temp[ZeroValue].StartTimeKey). Identifier is applied to the looked-up temp name, so
			// both references point at the variable declared above.
			return env.lookupVariable(QuerySymbols.ConditionJoin).apply(
				env.lookupVariable(QuerySymbols.CountComparison).apply(
					env.lookupVariable(QuerySymbols.MemberAccess).apply(
						env.lookupVariable(QuerySymbols.Identifier).apply(env.lookupVariable(QuerySymbols.TempVariable).crossCons(Compound.nil), null, globals).crossCons(
						env.lookupVariable(QuerySymbols.Identifier).apply(VbMappingConstants.CompoundSlot22 ?? (VbMappingConstants.CompoundSlot22 = new Compound((Sexp) VbMappingConstants.LengthKey, Compound.nil)), null, globals).crossCons(Compound.nil)),
						null, globals).crossCons(
					((Sexp) VbMappingConstants.OneValue).crossCons(Compound.nil)),
					null, globals).crossCons(
				env.lookupVariable(QuerySymbols.StartTimeComparison).apply(
					env.lookupVariable(QuerySymbols.MemberAccess).apply(
						env.lookupVariable(QuerySymbols.Invocation).apply(
							env.lookupVariable(QuerySymbols.Identifier).apply(VbMappingConstants.CompoundSlot24 ?? (VbMappingConstants.CompoundSlot24 = new Compound((Sexp) VbMappingConstants.GetCurrentProcessKey, Compound.nil)), null, globals).crossCons(Compound.nil),
							null, globals).crossCons(
						env.lookupVariable(QuerySymbols.Identifier).apply(VbMappingConstants.CompoundSlot21 ?? (VbMappingConstants.CompoundSlot21 = new Compound((Sexp) VbMappingConstants.StartTimeKey, Compound.nil)), null, globals).crossCons(Compound.nil)),
						null, globals).crossCons(
					env.lookupVariable(QuerySymbols.MemberAccess).apply(
						env.lookupVariable(QuerySymbols.IndexAccess).apply(
							env.lookupVariable(QuerySymbols.Identifier).apply(env.lookupVariable(QuerySymbols.TempVariable).crossCons(Compound.nil), null, globals).crossCons(
							((Sexp) VbMappingConstants.ZeroValue).crossCons(Compound.nil)),
							null, globals).crossCons(
						env.lookupVariable(QuerySymbols.Identifier).apply(VbMappingConstants.CompoundSlot21 ?? (VbMappingConstants.CompoundSlot21 = new Compound((Sexp) VbMappingConstants.StartTimeKey, Compound.nil)), null, globals).crossCons(Compound.nil)),
						null, globals).crossCons(Compound.nil)),
					null, globals).crossCons(Compound.nil)),
				null, globals);
		}

		/// <summary>
		/// Pair test for the third rule; the operands go to BindDefinitionPairs.
		/// </summary>
		public Flowable DispatchDefinitionOperands(Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp) QuerySymbols.PairFunctor)) != null)
			{
				return BindDefinitionPairs(((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly two operands bind LeftVariable and RightVariable; the third rule only needs the
		/// match to succeed.
		/// </summary>
		public Flowable BindDefinitionPairs(Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.LeftVariable, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.RightVariable, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
