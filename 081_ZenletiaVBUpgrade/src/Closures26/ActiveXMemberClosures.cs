/*
 * Implements four rule closures that test whether a control, written as IdAmp(ctl), can take a
 * member; closureid picks the rule: property access by let, get or set kind (3), ActiveX skeleton
 * member (2), LibraryGlobals member (1) and LibraryTypes member (0). apply matches the argument
 * list into a frame of bindings such as Ctl, X, Pme or AccessType, adds that frame to the
 * closure's environment and runs the matching Eval method, which calls functions looked up by
 * symbol in that environment. Steps that work through streams are split into continuations: a
 * GenericInternalFunction holds an integer label and a state array, and flatmap later hands each
 * stream element back to call, which sends the label to the method that carries on. A failed match
 * returns KStream.theEmptyStream, and a failed evaluation returns Globals.FALSE. The
 * property-access rule and both library rules share one cached argument list in
 * VbUpgradeNameAtoms.CachedCompound61.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
namespace Zenletia.VBUpgrade.Closures26
{
	using System;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	/// <summary>
	/// Closure atom whose behaviour depends on closureid. The label numbers passed to
	/// GenericInternalFunction in apply and in the Match and Eval methods must stay in step with
	/// the cases of call, because each label names the method that resumes that suspended step.
	/// </summary>
	[System.Serializable()]
	public class ActiveXMemberClosures:ClosureAtom
	{
		/// <summary>
		/// Chooses the rule body in apply: 3 is property access, 2 is skeleton member, 1 is library
		/// global member and 0 is library type member. Any other value matches no case.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored. Only the id, and the environment through the base
		/// constructor, are kept, which is why getcopy can pass null for it.
		/// </summary>
		public ActiveXMemberClosures(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Resumes a suspended step. label is the number given to the GenericInternalFunction,
		/// state holds the extra values given to it in the same order, and arg is the stream
		/// element being processed. The casts on state must match what the creator stored. Labels
		/// 13, 11, 7 and 3 carry only globals. The Bind...Rest labels 12, 10, 6 and 2 carry the
		/// rest of the argument list, the environment and globals. The check labels 9, 8, 5, 4, 1
		/// and 0 carry the environment and globals. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable resultFlowable = null;
			switch(label)
			{
				// Continuation from apply for closure 3 under the CallX operator. The frame at the
				// head of arg is added to this closure's own environment, and the property-access
				// body runs in it. The extended environment goes through
				// InternalFunction.addjoinresult, written and read back on consecutive statements.
				case 13:
				 {
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					resultFlowable = EvalPropertyAccess(
												InternalFunction.addjoinresult, 
												(Globals) state[0]);
					break;
				}
				// Continuation from MatchPropertyAccessArgs. arg is one frame produced by matching
				// the IdAmp control, and state[0] is the rest of the argument list, still to be
				// bound onto that frame.
				case 12:
				 {
					resultFlowable = BindPropertyAccessRest(
												(Compound) state[0], 
												(Frame) arg, 
												(Environment) state[1], 
												(Globals) state[2]);
					break;
				}
				// Same as label 13, but for the skeleton rule (closure 2).
				case 11:
				 {
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					resultFlowable = EvalSkeletonMember(
												InternalFunction.addjoinresult, 
												(Globals) state[0]);
					break;
				}
				// Continuation from MatchSkeletonArgs. It binds the single remaining argument to X
				// on the frame arg.
				case 10:
				 {
					resultFlowable = BindSkeletonRest(
												(Compound) state[0], 
												(Frame) arg, 
												(Environment) state[1], 
												(Globals) state[2]);
					break;
				}
				// Continuation from EvalSkeletonMember. arg is one result of the
				// PmeBelongActiveXSkeleton call, and state[0] is the environment that holds Ctl
				// and X.
				case 9:
				 {
					resultFlowable = CheckVarBelongsToSkeleton(
												arg, 
												(Environment) state[0], 
												(Globals) state[1]);
					break;
				}
				// Continuation from CheckVarBelongsToSkeleton. arg is one result of the
				// VarBelongActiveXSkeleton call.
				case 8:
				 {
					resultFlowable = CheckSkeletonResult(
												arg, 
												(Environment) state[0], 
												(Globals) state[1]);
					break;
				}
				// Same as label 13, but for the library-global rule (closure 1).
				case 7:
				 {
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					resultFlowable = EvalLibraryGlobalMember(
												InternalFunction.addjoinresult, 
												(Globals) state[0]);
					break;
				}
				// Continuation from MatchLibraryGlobalArgs. It binds the single remaining argument
				// to Pme.
				case 6:
				 {
					resultFlowable = BindLibraryGlobalRest(
												(Compound) state[0], 
												(Frame) arg, 
												(Environment) state[1], 
												(Globals) state[2]);
					break;
				}
				// Continuation from EvalLibraryGlobalMember. arg is one result of IsActiveX on the
				// control.
				case 5:
				 {
					resultFlowable = CheckLibraryGlobalControlArray(
												arg, 
												(Environment) state[0], 
												(Globals) state[1]);
					break;
				}
				// Continuation from CheckLibraryGlobalControlArray. arg is one result of
				// IsActiveXControlArray.
				case 4:
				 {
					resultFlowable = CheckLibraryGlobalActiveXResult(
												arg, 
												(Environment) state[0], 
												(Globals) state[1]);
					break;
				}
				// Same as label 13, but for the library-type rule (closure 0).
				case 3:
				 {
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					resultFlowable = EvalLibraryTypeMember(
												InternalFunction.addjoinresult, 
												(Globals) state[0]);
					break;
				}
				// Continuation from MatchLibraryTypeArgs. It binds the single remaining argument
				// to Pme.
				case 2:
				 {
					resultFlowable = BindLibraryTypeRest(
												(Compound) state[0], 
												(Frame) arg, 
												(Environment) state[1], 
												(Globals) state[2]);
					break;
				}
				// Continuation from EvalLibraryTypeMember. arg is one result of IsActiveX on the
				// control.
				case 1:
				 {
					resultFlowable = CheckLibraryTypeControlArray(
												arg, 
												(Environment) state[0], 
												(Globals) state[1]);
					break;
				}
				// Continuation from CheckLibraryTypeControlArray. arg is one result of
				// IsActiveXControlArray.
				case 0:
				 {
					resultFlowable = CheckLibraryTypeActiveXResult(
												arg, 
												(Environment) state[0], 
												(Globals) state[1]);
					break;
				}
			}
			return resultFlowable;
		} //end of call
		
		/// <summary>
		/// Runs the rule chosen by closureid on args. If the match stream is empty, the fallback
		/// after the switch decides the result. If it is not empty, exp decides how many frames are
		/// used. Under the CallX operator the body is mapped over every frame in the stream through
		/// a label continuation. For any other exp the body runs only once, in the environment
		/// extended by the first frame. An id outside 0 to 3 leaves both locals null, skips the
		/// fallback and returns null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable rvalue = null;
			Flowable bodyResult = null;
			switch(closureid)
			{
				case 3:
				 {
					bodyResult = MatchPropertyAccessArgs(
												(Compound) args, 
												(Environment) env, 
												(Globals) globals);
					// The body runs only when at least one frame matched. The empty stream is
					// compared by reference, so it must be the shared KStream.theEmptyStream
					// instance.
					if (!(bodyResult == KStream.theEmptyStream))
					{
						// For an ordinary call only the first matching frame is used; any other
						// frames in bodyResult are ignored.
						if (!(exp == WellKnownSymbols.CallXOperatorSymbol))
						{
							rvalue = EvalPropertyAccess(
												(Environment) env.adjoin((Frame) bodyResult.getHead()), 
												(Globals) globals);
						}
						else
						{
							// Label 13 resumes in call, which adds each frame to env and runs
							// EvalPropertyAccess. The result is a stream with one body result per
							// matching frame.
							rvalue = bodyResult.flatmap(
												new GenericInternalFunction(((DelayedCallInterface) this)
												, 13
												, globals)
												);
						}
					} //end of if is used for "and"
					break;
				}
				case 2:
				 {
					bodyResult = MatchSkeletonArgs(
												(Compound) args, 
												(Environment) env, 
												(Globals) globals);
					// Skeleton rule: same structure as closure 3, with label 11 as the
					// continuation.
					if (!(bodyResult == KStream.theEmptyStream))
					{
						if (!(exp == WellKnownSymbols.CallXOperatorSymbol))
						{
							rvalue = EvalSkeletonMember(
												(Environment) env.adjoin((Frame) bodyResult.getHead()), 
												(Globals) globals);
						}
						else
						{
							rvalue = bodyResult.flatmap(
												new GenericInternalFunction(((DelayedCallInterface) this)
												, 11
												, globals)
												);
						}
					} //end of if is used for "and"
					break;
				}
				case 1:
				 {
					bodyResult = MatchLibraryGlobalArgs(
												(Compound) args, 
												(Environment) env, 
												(Globals) globals);
					// Library-global rule: same structure, with label 7 as the continuation.
					if (!(bodyResult == KStream.theEmptyStream))
					{
						if (!(exp == WellKnownSymbols.CallXOperatorSymbol))
						{
							rvalue = EvalLibraryGlobalMember(
												(Environment) env.adjoin((Frame) bodyResult.getHead()), 
												(Globals) globals);
						}
						else
						{
							rvalue = bodyResult.flatmap(
												new GenericInternalFunction(((DelayedCallInterface) this)
												, 7
												, globals)
												);
						}
					} //end of if is used for "and"
					break;
				}
				case 0:
				 {
					bodyResult = MatchLibraryTypeArgs(
												(Compound) args, 
												(Environment) env, 
												(Globals) globals);
					// Library-type rule: same structure, with label 3 as the continuation.
					if (!(bodyResult == KStream.theEmptyStream))
					{
						if (!(exp == WellKnownSymbols.CallXOperatorSymbol))
						{
							rvalue = EvalLibraryTypeMember(
												(Environment) env.adjoin((Frame) bodyResult.getHead()), 
												(Globals) globals);
						}
						else
						{
							rvalue = bodyResult.flatmap(
												new GenericInternalFunction(((DelayedCallInterface) this)
												, 3
												, globals)
												);
						}
					} //end of if is used for "and"
					break;
				}
			} //end of switch
			
			// Fallback when no frame matched. Under the CallX operator the result is an empty
			// stream. A symbol exp is returned unchanged. Any other exp is treated as outside the
			// language and raises OutOfTheLanguageException.
			if (bodyResult == KStream.theEmptyStream)
			{
				if (exp == WellKnownSymbols.CallXOperatorSymbol)
				{
					rvalue = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					rvalue = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			} //end of if is used for "or"
			return rvalue;
		} //end of apply
		
		/// <summary>
		/// Rebinds the rule to another environment. closureid is kept, so the copy runs the same
		/// body, and the null globals are never read by the constructor.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ActiveXMemberClosures(closureid, env, null);
		} //end of getcopy
		
		/// <summary>
		/// Matches the property-access argument list. The first element must be IdAmp applied to
		/// exactly one argument, which gives a frame binding Ctl. Each such frame is then sent,
		/// with the rest of the list, to label 12, which needs exactly two more elements. An empty
		/// list fails at once, before exp.car is read.
		/// </summary>
		public Flowable MatchPropertyAccessArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{

				{
					// Matching starts from the empty PairFrame.nil, so the frame carries only the
					// bindings this rule adds.
					Flowable matchResult = MatchPropertyAccessControl(
												(Sexp) exp.car, 
												(Frame) cframe, 
												(Environment) env, 
												(Globals) globals);
					
					// Each frame from the control match is extended by label 12 with the remaining
					// elements. exp.cdr, env and globals go into the state array in the order that
					// call casts them back.
					return matchResult.flatmap(new GenericInternalFunction(((DelayedCallInterface) this)
												, 12
												, exp.cdr
												, env
												, globals)
												);
				}
			}
		} //end of MatchPropertyAccessArgs
		
		/// <summary>
		/// Binds the two elements left after the control: the first to X and the second to
		/// AccessType. For args (IdAmp(c) a b) the frame becomes {Ctl: c, X: a, AccessType: b}. A
		/// rest of one or three elements gives the empty stream.
		/// </summary>
		public Flowable BindPropertyAccessRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			
			if (exp.Length() == 2)
			{
				// addBinding returns the extended frame, which is assigned back to cframe so the
				// next binding builds on it.
				cframe = (Frame) cframe.addBinding(new Binding(WellKnownSymbols.XSymbol, 
												(Flowable) exp.car))
												;
				exp = (Compound) exp.cdr;
				cframe = (Frame) cframe.addBinding(new Binding(WellKnownSymbols.AccessTypeSymbol, 
												(Flowable) exp.car))
												;
				exp = (Compound) exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		} //end of BindPropertyAccessRest
		
		/// <summary>
		/// Checks that exp has IdAmp as its functor. The non-null result is treated as a Compound
		/// whose cdr is the functor's argument list, and BindPropertyAccessControl requires that
		/// list to hold one item. Any other expression gives the empty stream.
		/// </summary>
		public Flowable MatchPropertyAccessControl(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, 
												WellKnownSymbols.IdAmpSymbol
												)) != null)
			{
				return BindPropertyAccessControl(
												((Compound) exp).cdr, 
												(Frame) cframe, 
												(Environment) env, 
												(Globals) globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		} //end of MatchPropertyAccessControl
		
		public Flowable BindPropertyAccessControl(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			
			// Passes only for a list of exactly one element, one that is not nil and whose cdr is
			// nil. So IdAmp(c) binds Ctl to c, while IdAmp() or IdAmp(c d) fails.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = (Frame) cframe.addBinding(new Binding(WellKnownSymbols.CtlSymbol, 
												(Flowable) exp.car))
												;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		} //end of BindPropertyAccessControl
		
		/// <summary>
		/// Decides whether the control in Ctl has the property named by X for the kind in
		/// AccessType. A control whose type equals TypeAmp(VbControlExtenderName) is rejected with
		/// FALSE. Otherwise AccessType is compared with IsPropWithLet, IsPropWithGet and
		/// IsPropWithSet, in that order. The first kind that matches, and whose type test also
		/// passes, decides the answer through a HashMultiElemIncludes lookup. If none applies, the
		/// result is FALSE.
		/// </summary>
		public Flowable EvalPropertyAccess(Environment env, Globals globals)
		{
			Compound extenderArgs;
			// Builds the one-element argument list (VbControlExtenderName) on first use and keeps
			// it in VbUpgradeNameAtoms.CachedCompound61. EvalLibraryGlobalMember and
			// EvalLibraryTypeMember read and fill the same slot, so the list is built once for all
			// three.
			if (VbUpgradeNameAtoms.CachedCompound61 != null)
			{
				extenderArgs = VbUpgradeNameAtoms.CachedCompound61;
			}
			else
			{
				extenderArgs = new Compound((Sexp) VbUpgradeNameAtoms.VbControlExtenderName, 
												(Compound) Compound.nil);
				VbUpgradeNameAtoms.CachedCompound61 = extenderArgs;
			}
			
			// Compares the control's type with the value of TypeAmp(VbControlExtenderName). The
			// type comes from GetType on the SymbolTable value, applied to IdAmp(Ctl). Any head
			// other than FALSE in the equality result counts as equal. Unlike the two library
			// rules, this type is not passed through ReduceTypeDots.
			if ((Flowable) env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(
												(Flowable) MUtils
												.the_sexecuting(WellKnownSymbols.GetTypeSymbol, 
													(Flowable) env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.IdAmpSymbol).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.CtlSymbol).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) env.lookupVariable(WellKnownSymbols.TypeAmpSymbol).apply(
												extenderArgs
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) Compound
												.nil)
												)
												 , 
												(Flowable) null, 
												(Globals) globals).getHead() != Globals.FALSE)
			{
				// A control whose type is the extender type never has the property, whatever X and
				// AccessType hold.
				return Globals.FALSE;
			}
			else
			{
				
				// The && stops early, so IsLetTypeAmp is evaluated only when AccessType equals
				// IsPropWithLet.
				if ((Flowable) env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.AccessTypeSymbol).crossCons(
												(Flowable) env.lookupVariable(WellKnownSymbols.IsPropWithLetSymbol).crossCons(
												(Flowable) Compound
												.nil)
												)
												 , 
												(Flowable) null, 
												(Globals) globals).getHead() != Globals.FALSE && IsLetTypeAmp(
												(Environment) env, 
												(Globals) globals).getHead() != Globals.FALSE)
				{
					// Calls HashMultiElemIncludes with three arguments: the IsPropWithLet value, a
					// key and the PropertiesTable value. StringAppend builds the key from the
					// complete name of the control's type, then DotString, then X. For a type
					// whose complete name is T and X bound to p, the key is T, DotString and p
					// appended in that order.
					return env.lookupVariable(WellKnownSymbols.HashMultiElemIncludesSymbol).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.IsPropWithLetSymbol).crossCons(
												(Flowable) env.lookupVariable(WellKnownSymbols.StringAppendSymbol).apply(
												(Flowable) MUtils.the_sexecuting(WellKnownSymbols.GetCompleteNameSymbol, 
													(Flowable) env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(
												(Flowable) MUtils.the_sexecuting(WellKnownSymbols.GetTypeSymbol, 
													(Flowable) env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.IdAmpSymbol).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.CtlSymbol).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) ((Sexp) VbUpgradeNameAtoms.DotString)
												.crossCons(
												(Flowable) env.lookupVariable(WellKnownSymbols.XSymbol).crossCons(
												(Flowable) Compound
												.nil)
												)
												)
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) env.lookupVariable(WellKnownSymbols.PropertiesTableSymbol).crossCons(
												(Flowable) Compound
												.nil)
												)
												)
												 , 
												(Flowable) null, 
												(Globals) globals)
												;
				}
				else
				{
					
					// Same test as the let branch, for IsPropWithGet, with IsGetTypeAmp as the
					// type test.
					if ((Flowable) env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.AccessTypeSymbol).crossCons(
												(Flowable) env.lookupVariable(WellKnownSymbols.IsPropWithGetSymbol).crossCons(
												(Flowable) Compound
												.nil)
												)
												 , 
												(Flowable) null, 
												(Globals) globals).getHead() != Globals.FALSE && IsGetTypeAmp(
												(Environment) env, 
												(Globals) globals).getHead() != Globals.FALSE)
					{
						// Same lookup as the let branch, with IsPropWithGet as the first argument.
						return env.lookupVariable(WellKnownSymbols.HashMultiElemIncludesSymbol).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.IsPropWithGetSymbol).crossCons(
												(Flowable) env.lookupVariable(WellKnownSymbols.StringAppendSymbol).apply(
												(Flowable) MUtils.the_sexecuting(WellKnownSymbols.GetCompleteNameSymbol, 
													(Flowable) env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(
												(Flowable) MUtils.the_sexecuting(WellKnownSymbols.GetTypeSymbol, 
													(Flowable) env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.IdAmpSymbol).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.CtlSymbol).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) ((Sexp) VbUpgradeNameAtoms.DotString)
												.crossCons(
												(Flowable) env.lookupVariable(WellKnownSymbols.XSymbol).crossCons(
												(Flowable) Compound
												.nil)
												)
												)
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) env.lookupVariable(WellKnownSymbols.PropertiesTableSymbol).crossCons(
												(Flowable) Compound
												.nil)
												)
												)
												 , 
												(Flowable) null, 
												(Globals) globals)
												;
					}
					else
					{
						
						// Same test as the let branch, for IsPropWithSet, with IsSetTypeAmp as the
						// type test.
						if ((Flowable) env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.AccessTypeSymbol).crossCons(
												(Flowable) env.lookupVariable(WellKnownSymbols.IsPropWithSetSymbol).crossCons(
												(Flowable) Compound
												.nil)
												)
												 , 
												(Flowable) null, 
												(Globals) globals).getHead() != Globals.FALSE && IsSetTypeAmp(
												(Environment) env, 
												(Globals) globals).getHead() != Globals.FALSE)
						{
							// Same lookup as the let branch, with IsPropWithSet as the first
							// argument.
							return env.lookupVariable(WellKnownSymbols.HashMultiElemIncludesSymbol).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.IsPropWithSetSymbol).crossCons(
												(Flowable) env.lookupVariable(WellKnownSymbols.StringAppendSymbol).apply(
												(Flowable) MUtils.the_sexecuting(WellKnownSymbols.GetCompleteNameSymbol, 
													(Flowable) env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(
												(Flowable) MUtils.the_sexecuting(WellKnownSymbols.GetTypeSymbol, 
													(Flowable) env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.IdAmpSymbol).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.CtlSymbol).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) ((Sexp) VbUpgradeNameAtoms.DotString)
												.crossCons(
												(Flowable) env.lookupVariable(WellKnownSymbols.XSymbol).crossCons(
												(Flowable) Compound
												.nil)
												)
												)
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) env.lookupVariable(WellKnownSymbols.PropertiesTableSymbol).crossCons(
												(Flowable) Compound
												.nil)
												)
												)
												 , 
												(Flowable) null, 
												(Globals) globals)
												;
						}
						else
						{
							
							// Both arms return FALSE. So an AccessType that matches none of the
							// three kinds, or whose type test fails, gives FALSE.
							if ((Flowable) Globals.TRUE.getHead() != Globals.FALSE)
							{
								Flowable omega;
								omega = Globals.FALSE;
								return omega;
							}
							else
							{
								return Globals.FALSE;
							}
						}
					} //end of if is used for "or"
				} //end of if is used for "or"
			} //end of if is used for "or"
		} //end of EvalPropertyAccess
		
		/// <summary>
		/// Returns TRUE when the control's type, after GetType and ReduceTypeDots, has TypeAmp as
		/// its functor, and FALSE otherwise. Only the first element of the ReduceTypeDots result is
		/// examined. The frame built by the match is not used beyond the empty-stream test.
		/// </summary>
		public Flowable IsLetTypeAmp(Environment env, Globals globals)
		{

			
			Flowable expr = null;
			Frame cframe = PairFrame.nil;
			
			// BindLetTypeAmpSegment has no failing case, so the match succeeds for any TypeAmp
			// expression, whatever number of arguments it has.
			if ((expr = MatchLetTypeAmp(
												(Sexp) env.lookupVariable(WellKnownSymbols.ReduceTypeDotsSymbol).apply(
												(Flowable) MUtils.the_sexecuting(WellKnownSymbols.GetTypeSymbol, 
													(Flowable) env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.IdAmpSymbol).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.CtlSymbol).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).getHead()
												 , 
												(Frame) cframe, 
												(Environment) env, 
												(Globals) globals)) != KStream
												.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				expr = ((Frame) PairFrame.nil);
				return Globals.FALSE;
			}
		} //end of IsLetTypeAmp
		
		/// <summary>
		/// Strips the TypeAmp functor and passes its argument list on. A different functor gives
		/// the empty stream, which IsLetTypeAmp turns into FALSE.
		/// </summary>
		public Flowable MatchLetTypeAmp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, 
												WellKnownSymbols.TypeAmpSymbol
												)) != null)
			{
				return MatchLetTypeAmpArgs(
												((Compound) exp).cdr, 
												(Frame) cframe, 
												(Environment) env, 
												(Globals) globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		} //end of MatchLetTypeAmp
		
		/// <summary>
		/// The argument list is passed both as the list being matched and as the segment start.
		/// </summary>
		public Flowable MatchLetTypeAmpArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindLetTypeAmpSegment(
												(Compound) exp, 
												(Compound) exp, 
												(Frame) cframe, 
												(Environment) env, 
												(Globals) globals);
		} //end of MatchLetTypeAmpArgs
		
		/// <summary>
		/// Binds S to a SegmentAtom over the whole argument list, ending at nil. It always returns
		/// a frame and never the empty stream.
		/// </summary>
		public Flowable BindLetTypeAmpSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{

			
			return cframe = (Frame) cframe.addBinding(new Binding(WellKnownSymbols.SSymbol, 
												(Flowable) new SegmentAtom((Compound) exp, 
													(Compound) Compound
													.nil)))
													;
		} //end of BindLetTypeAmpSegment
		
		/// <summary>
		/// Same test as IsLetTypeAmp, used by the get branch of EvalPropertyAccess. Its helpers
		/// behave the same as the let helpers.
		/// </summary>
		public Flowable IsGetTypeAmp(Environment env, Globals globals)
		{

			
			Flowable expr = null;
			Frame cframe = PairFrame.nil;
			
			if ((expr = MatchGetTypeAmp(
												(Sexp) env.lookupVariable(WellKnownSymbols.ReduceTypeDotsSymbol).apply(
												(Flowable) MUtils.the_sexecuting(WellKnownSymbols.GetTypeSymbol, 
													(Flowable) env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.IdAmpSymbol).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.CtlSymbol).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).getHead()
												 , 
												(Frame) cframe, 
												(Environment) env, 
												(Globals) globals)) != KStream
												.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				expr = ((Frame) PairFrame.nil);
				return Globals.FALSE;
			}
		} //end of IsGetTypeAmp
		
		/// <summary>
		/// Strips the TypeAmp functor for IsGetTypeAmp; a different functor gives the empty stream.
		/// </summary>
		public Flowable MatchGetTypeAmp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, 
												WellKnownSymbols.TypeAmpSymbol
												)) != null)
			{
				return MatchGetTypeAmpArgs(
												((Compound) exp).cdr, 
												(Frame) cframe, 
												(Environment) env, 
												(Globals) globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		} //end of MatchGetTypeAmp
		
		/// <summary>
		/// Passes the TypeAmp argument list as both list and segment.
		/// </summary>
		public Flowable MatchGetTypeAmpArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindGetTypeAmpSegment(
												(Compound) exp, 
												(Compound) exp, 
												(Frame) cframe, 
												(Environment) env, 
												(Globals) globals);
		} //end of MatchGetTypeAmpArgs
		
		/// <summary>
		/// Binds S to a segment over all the arguments, so it never fails.
		/// </summary>
		public Flowable BindGetTypeAmpSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{

			
			return cframe = (Frame) cframe.addBinding(new Binding(WellKnownSymbols.SSymbol, 
												(Flowable) new SegmentAtom((Compound) exp, 
													(Compound) Compound
													.nil)))
													;
		} //end of BindGetTypeAmpSegment
		
		/// <summary>
		/// Same test as IsLetTypeAmp, used by the set branch of EvalPropertyAccess.
		/// </summary>
		public Flowable IsSetTypeAmp(Environment env, Globals globals)
		{

			
			Flowable expr = null;
			Frame cframe = PairFrame.nil;
			
			if ((expr = MatchSetTypeAmp(
												(Sexp) env.lookupVariable(WellKnownSymbols.ReduceTypeDotsSymbol).apply(
												(Flowable) MUtils.the_sexecuting(WellKnownSymbols.GetTypeSymbol, 
													(Flowable) env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.IdAmpSymbol).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.CtlSymbol).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).getHead()
												 , 
												(Frame) cframe, 
												(Environment) env, 
												(Globals) globals)) != KStream
												.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				expr = ((Frame) PairFrame.nil);
				return Globals.FALSE;
			}
		} //end of IsSetTypeAmp
		
		/// <summary>
		/// Strips the TypeAmp functor for IsSetTypeAmp; a different functor gives the empty stream.
		/// </summary>
		public Flowable MatchSetTypeAmp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, 
												WellKnownSymbols.TypeAmpSymbol
												)) != null)
			{
				return MatchSetTypeAmpArgs(
												((Compound) exp).cdr, 
												(Frame) cframe, 
												(Environment) env, 
												(Globals) globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		} //end of MatchSetTypeAmp
		
		/// <summary>
		/// Passes the TypeAmp argument list as both list and segment.
		/// </summary>
		public Flowable MatchSetTypeAmpArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSetTypeAmpSegment(
												(Compound) exp, 
												(Compound) exp, 
												(Frame) cframe, 
												(Environment) env, 
												(Globals) globals);
		} //end of MatchSetTypeAmpArgs
		
		/// <summary>
		/// Binds S to a segment over all the arguments, so it never fails.
		/// </summary>
		public Flowable BindSetTypeAmpSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{

			
			return cframe = (Frame) cframe.addBinding(new Binding(WellKnownSymbols.SSymbol, 
												(Flowable) new SegmentAtom((Compound) exp, 
													(Compound) Compound
													.nil)))
													;
		} //end of BindSetTypeAmpSegment
		
		/// <summary>
		/// Matches the skeleton rule's argument list: IdAmp(ctl) first, then exactly one more
		/// element, which label 10 binds to X. An empty list fails at once.
		/// </summary>
		public Flowable MatchSkeletonArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{

				{
					Flowable matchResult = MatchSkeletonControl(
												(Sexp) exp.car, 
												(Frame) cframe, 
												(Environment) env, 
												(Globals) globals);
					
					return matchResult.flatmap(new GenericInternalFunction(((DelayedCallInterface) this)
												, 10
												, exp.cdr
												, env
												, globals)
												);
				}
			}
		} //end of MatchSkeletonArgs
		
		public Flowable BindSkeletonRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			
			// Accepts a rest of exactly one element. For args (IdAmp(c) m) the frame becomes {Ctl:
			// c, X: m}.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = (Frame) cframe.addBinding(new Binding(WellKnownSymbols.XSymbol, 
												(Flowable) exp.car))
												;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		} //end of BindSkeletonRest
		
		/// <summary>
		/// Requires IdAmp as the functor and hands its argument list to BindSkeletonControl.
		/// </summary>
		public Flowable MatchSkeletonControl(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, 
												WellKnownSymbols.IdAmpSymbol
												)) != null)
			{
				return BindSkeletonControl(
												((Compound) exp).cdr, 
												(Frame) cframe, 
												(Environment) env, 
												(Globals) globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		} //end of MatchSkeletonControl
		
		public Flowable BindSkeletonControl(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			
			// Same one-element test as BindPropertyAccessControl: IdAmp(c) binds Ctl to c.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = (Frame) cframe.addBinding(new Binding(WellKnownSymbols.CtlSymbol, 
												(Flowable) exp.car))
												;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		} //end of BindSkeletonControl
		
		/// <summary>
		/// Asks PmeBelongActiveXSkeleton about the control IdAmp(Ctl) and the member X, and sends
		/// each result to label 9. When the answer is FALSE, label 9 tries
		/// VarBelongActiveXSkeleton, so the rule is the "or" of the two predicates. The env put in
		/// the state is the extended one, which label 9 needs to build the second call.
		/// </summary>
		public Flowable EvalSkeletonMember(Environment env, Globals globals)
		{
			return env.lookupVariable(WellKnownSymbols.PmeBelongActiveXSkeletonSymbol).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.IdAmpSymbol).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.CtlSymbol).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) env.lookupVariable(WellKnownSymbols.XSymbol).crossCons(
												(Flowable) Compound
												.nil)
												)
												 , 
												(Flowable) null, 
												(Globals) globals).flatmap(new GenericInternalFunction(((DelayedCallInterface) this)
												, 9
												, env
												, globals)
												);
		} //end of EvalSkeletonMember
		
		/// <summary>
		/// Handles one result of the first skeleton predicate. A symbolic value means the condition
		/// did not reduce to a constant, and it raises UnknownErrorException. FALSE runs
		/// VarBelongActiveXSkeleton on the same arguments and sends its results to label 8. Any
		/// other value is returned as is, and the second predicate is not called.
		/// </summary>
		public Flowable CheckVarBelongsToSkeleton(Sexp arg, Environment env, Globals globals)
		{

			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(WellKnownSymbols.VarBelongActiveXSkeletonSymbol).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.IdAmpSymbol).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.CtlSymbol).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) env.lookupVariable(WellKnownSymbols.XSymbol).crossCons(
												(Flowable) Compound
												.nil)
												)
												 , 
												(Flowable) null, 
												(Globals) globals).flatmap(new GenericInternalFunction(((DelayedCallInterface) this)
												, 8
												, env
												, globals)
												);
			}
			else
			{
				return arg;
			}
		} //end of CheckVarBelongsToSkeleton
		
		/// <summary>
		/// Last step of the skeleton "or" chain. It rejects a symbolic value and otherwise returns
		/// arg, FALSE included, so both branches of the check give the same value.
		/// </summary>
		public Flowable CheckSkeletonResult(Sexp arg, Environment env, Globals globals)
		{

			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		} //end of CheckSkeletonResult
		
		/// <summary>
		/// Matches the library-global argument list: IdAmp(ctl) first, then exactly one more
		/// element, which label 6 binds to Pme. An empty list fails at once.
		/// </summary>
		public Flowable MatchLibraryGlobalArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{

				{
					Flowable matchResult = MatchLibraryGlobalControl(
												(Sexp) exp.car, 
												(Frame) cframe, 
												(Environment) env, 
												(Globals) globals);
					
					return matchResult.flatmap(new GenericInternalFunction(((DelayedCallInterface) this)
												, 6
												, exp.cdr
												, env
												, globals)
												);
				}
			}
		} //end of MatchLibraryGlobalArgs
		
		public Flowable BindLibraryGlobalRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			
			// Accepts a rest of exactly one element. For args (IdAmp(c) m) the frame becomes {Ctl:
			// c, Pme: m}.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = (Frame) cframe.addBinding(new Binding(WellKnownSymbols.PmeSymbol, 
												(Flowable) exp.car))
												;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		} //end of BindLibraryGlobalRest
		
		/// <summary>
		/// Requires IdAmp as the functor and hands its argument list to BindLibraryGlobalControl.
		/// </summary>
		public Flowable MatchLibraryGlobalControl(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, 
												WellKnownSymbols.IdAmpSymbol
												)) != null)
			{
				return BindLibraryGlobalControl(
												((Compound) exp).cdr, 
												(Frame) cframe, 
												(Environment) env, 
												(Globals) globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		} //end of MatchLibraryGlobalControl
		
		public Flowable BindLibraryGlobalControl(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			
			// One-element test: IdAmp(c) binds Ctl to c, while IdAmp() or IdAmp(c d) fails.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = (Frame) cframe.addBinding(new Binding(WellKnownSymbols.CtlSymbol, 
												(Flowable) exp.car))
												;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		} //end of BindLibraryGlobalControl
		
		/// <summary>
		/// Decides whether the member in Pme is listed in LibraryGlobals for the type of the
		/// control in Ctl. A control whose reduced type equals TypeAmp(VbControlExtenderName) gives
		/// FALSE. Otherwise the control must pass IsActiveX or IsActiveXControlArray, through
		/// labels 5 and 4, before MatchLibraryGlobalType looks up its type.
		/// </summary>
		public Flowable EvalLibraryGlobalMember(Environment env, Globals globals)
		{
			Compound extenderArgs;
			// Uses the same cached (VbControlExtenderName) list as EvalPropertyAccess, building it
			// if that method has not yet done so.
			if (VbUpgradeNameAtoms.CachedCompound61 != null)
			{
				extenderArgs = VbUpgradeNameAtoms.CachedCompound61;
			}
			else
			{
				extenderArgs = new Compound((Sexp) VbUpgradeNameAtoms.VbControlExtenderName, 
												(Compound) Compound.nil);
				VbUpgradeNameAtoms.CachedCompound61 = extenderArgs;
			}
			
			// Here the control's type is passed through ReduceTypeDots before it is compared with
			// TypeAmp(VbControlExtenderName). A non-FALSE head means equal and ends the rule with
			// FALSE.
			if ((Flowable) env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.ReduceTypeDotsSymbol).apply(
												(Flowable) MUtils
												.the_sexecuting(WellKnownSymbols.GetTypeSymbol, 
													(Flowable) env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.IdAmpSymbol).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.CtlSymbol).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) env.lookupVariable(WellKnownSymbols.TypeAmpSymbol).apply(
												extenderArgs
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) Compound
												.nil)
												)
												 , 
												(Flowable) null, 
												(Globals) globals).getHead() != Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				// Only the head of the IsActiveX chain's stream is read. FALSE ends with FALSE,
				// and any other value goes on to the table lookup. Label 5 calls
				// IsActiveXControlArray only when IsActiveX gives FALSE.
				return env.lookupVariable(WellKnownSymbols.IsActiveXSymbol).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.CtlSymbol).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).flatmap(new GenericInternalFunction(((DelayedCallInterface) this)
												, 5
												, env
												, globals)
												).getHead() == Globals.FALSE ? Globals.FALSE : MatchLibraryGlobalType(
												(Environment) env, 
												(Globals) globals);
			} //end of if is used for "or"
		} //end of EvalLibraryGlobalMember
		
		/// <summary>
		/// Middle step of the ActiveX "or" chain. A symbolic value raises UnknownErrorException.
		/// FALSE asks IsActiveXControlArray about Ctl and sends its results to label 4. Any other
		/// value is returned, so a control that IsActiveX accepts skips the control-array check.
		/// </summary>
		public Flowable CheckLibraryGlobalControlArray(Sexp arg, Environment env, Globals globals)
		{

			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(WellKnownSymbols.IsActiveXControlArraySymbol).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.CtlSymbol).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).flatmap(new GenericInternalFunction(((DelayedCallInterface) this)
												, 4
												, env
												, globals)
												);
			}
			else
			{
				return arg;
			}
		} //end of CheckLibraryGlobalControlArray
		
		/// <summary>
		/// Last step of the library-global ActiveX chain. It rejects a symbolic value and otherwise
		/// returns arg unchanged, so FALSE from both predicates reaches EvalLibraryGlobalMember as
		/// FALSE.
		/// </summary>
		public Flowable CheckLibraryGlobalActiveXResult(Sexp arg, Environment env, Globals globals)
		{

			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		} //end of CheckLibraryGlobalActiveXResult
		
		/// <summary>
		/// Reads the control's reduced type and requires it to be TypeAmp with exactly one
		/// argument, which is bound to TypeName. The lookup then runs in the environment extended
		/// by that binding. Any other shape gives FALSE.
		/// </summary>
		public Flowable MatchLibraryGlobalType(Environment env, Globals globals)
		{

			
			Flowable expr = null;
			Frame cframe = PairFrame.nil;
			
			if ((expr = MatchLibraryGlobalTypeAmp(
												(Sexp) env.lookupVariable(WellKnownSymbols.ReduceTypeDotsSymbol).apply(
												(Flowable) MUtils.the_sexecuting(WellKnownSymbols.GetTypeSymbol, 
													(Flowable) env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.IdAmpSymbol).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.CtlSymbol).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).getHead()
												 , 
												(Frame) cframe, 
												(Environment) env, 
												(Globals) globals)) != KStream
												.theEmptyStream)
			{
				// Adding the match frame makes TypeName visible to LookupLibraryGlobalMember.
				env = (Environment) env.adjoin((Frame) expr.getHead());
				return LookupLibraryGlobalMember(
												(Environment) env, 
												(Globals) globals);
			}
			else
			{
				expr = ((Frame) PairFrame.nil);
				return Globals.FALSE;
			}
		} //end of MatchLibraryGlobalType
		
		/// <summary>
		/// Fetches the entry for TypeName from LibraryGlobals with GetHashMultiple; its first
		/// result must be a MultipleHashtable, which is bound to Hash. The member then counts as
		/// present (TRUE) unless Get on that table for Pme equals the empty list, which gives
		/// FALSE. A missing or wrongly typed entry also gives FALSE.
		/// </summary>
		public Flowable LookupLibraryGlobalMember(Environment env, Globals globals)
		{

			
			Flowable hashResult = null;
			Frame cframe = PairFrame.nil;
			
			// Only the first element of the GetHashMultiple result is tested, and the match starts
			// from an empty frame.
			if ((hashResult = MatchLibraryGlobalHash(
												(Sexp) env.lookupVariable(WellKnownSymbols.GetHashMultipleSymbol).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.TypeNameSymbol).crossCons(
												(Flowable) env.lookupVariable(WellKnownSymbols.LibraryGlobalsSymbol).crossCons(
												(Flowable) Compound
												.nil)
												)
												 , 
												(Flowable) null, 
												(Globals) globals).getHead()
												 , 
												(Frame) PairFrame.nil, 
												(Environment) env, 
												(Globals) globals)) != KStream
												.theEmptyStream)
			{
				env = (Environment) env.adjoin((Frame) hashResult.getHead());
				
				// The two values compared are the Get result for Pme and Compound.nil, so an empty
				// result from the table means the member is absent.
				if ((Flowable) env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(
												(Flowable) MUtils.the_sexecuting(WellKnownSymbols.GetSymbol, 
													(Flowable) env.lookupVariable(WellKnownSymbols.HashSymbol)).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.PmeSymbol).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) ((Sexp) Compound
												.nil)
												.crossCons(
												(Flowable) Compound
												.nil)
												)
												 , 
												(Flowable) null, 
												(Globals) globals).getHead() != Globals.FALSE)
				{
					return Globals.FALSE;
				}
				else
				{
					return Globals.TRUE;
				} //end of if is used for "or"
			}
			else
			{
				hashResult = ((Frame) PairFrame.nil);
				return Globals.FALSE;
			}
		} //end of LookupLibraryGlobalMember
		
		/// <summary>
		/// Binds Hash to expr only when AMHelper.isType accepts it as a MultipleHashtableSymbol
		/// value. Anything else gives the empty stream, which LookupLibraryGlobalMember turns into
		/// FALSE.
		/// </summary>
		public Flowable MatchLibraryGlobalHash(Sexp expr, Frame cframe, Environment env, Globals globals)
		{

			
			if (AMHelper.isType(WellKnownSymbols.MultipleHashtableSymbol, 
												(Sexp) expr, 
												(Environment) env, 
												(Globals) globals))
			{
				cframe = (Frame) cframe.addBinding(new Binding(WellKnownSymbols.HashSymbol, 
												(Flowable) expr))
												;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		} //end of MatchLibraryGlobalHash
		
		/// <summary>
		/// Requires TypeAmp as the functor of the reduced type and hands its argument list to
		/// BindLibraryGlobalTypeName.
		/// </summary>
		public Flowable MatchLibraryGlobalTypeAmp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, 
												WellKnownSymbols.TypeAmpSymbol
												)) != null)
			{
				return BindLibraryGlobalTypeName(
												((Compound) exp).cdr, 
												(Frame) cframe, 
												(Environment) env, 
												(Globals) globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		} //end of MatchLibraryGlobalTypeAmp
		
		public Flowable BindLibraryGlobalTypeName(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			
			// One-element test: TypeAmp(t) binds TypeName to t, while TypeAmp() or TypeAmp(t u)
			// fails.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = (Frame) cframe.addBinding(new Binding(WellKnownSymbols.TypeNameSymbol, 
												(Flowable) exp.car))
												;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		} //end of BindLibraryGlobalTypeName
		
		/// <summary>
		/// Matches the library-type argument list: IdAmp(ctl) first, then exactly one more element,
		/// which label 2 binds to Pme. An empty list fails at once.
		/// </summary>
		public Flowable MatchLibraryTypeArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{

				{
					Flowable matchResult = MatchLibraryTypeControl(
												(Sexp) exp.car, 
												(Frame) cframe, 
												(Environment) env, 
												(Globals) globals);
					
					return matchResult.flatmap(new GenericInternalFunction(((DelayedCallInterface) this)
												, 2
												, exp.cdr
												, env
												, globals)
												);
				}
			}
		} //end of MatchLibraryTypeArgs
		
		public Flowable BindLibraryTypeRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			
			// Accepts a rest of exactly one element. For args (IdAmp(c) m) the frame becomes {Ctl:
			// c, Pme: m}.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = (Frame) cframe.addBinding(new Binding(WellKnownSymbols.PmeSymbol, 
												(Flowable) exp.car))
												;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		} //end of BindLibraryTypeRest
		
		/// <summary>
		/// Requires IdAmp as the functor and hands its argument list to BindLibraryTypeControl.
		/// </summary>
		public Flowable MatchLibraryTypeControl(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, 
												WellKnownSymbols.IdAmpSymbol
												)) != null)
			{
				return BindLibraryTypeControl(
												((Compound) exp).cdr, 
												(Frame) cframe, 
												(Environment) env, 
												(Globals) globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		} //end of MatchLibraryTypeControl
		
		public Flowable BindLibraryTypeControl(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			
			// One-element test: IdAmp(c) binds Ctl to c.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = (Frame) cframe.addBinding(new Binding(WellKnownSymbols.CtlSymbol, 
												(Flowable) exp.car))
												;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		} //end of BindLibraryTypeControl
		
		/// <summary>
		/// Same flow as EvalLibraryGlobalMember, with the ActiveX chain on labels 1 and 0 and the
		/// final lookup in LibraryTypes through MatchLibraryTypeType.
		/// </summary>
		public Flowable EvalLibraryTypeMember(Environment env, Globals globals)
		{
			Compound extenderArgs;
			// Shares the cached (VbControlExtenderName) list with the other two Eval methods.
			if (VbUpgradeNameAtoms.CachedCompound61 != null)
			{
				extenderArgs = VbUpgradeNameAtoms.CachedCompound61;
			}
			else
			{
				extenderArgs = new Compound((Sexp) VbUpgradeNameAtoms.VbControlExtenderName, 
												(Compound) Compound.nil);
				VbUpgradeNameAtoms.CachedCompound61 = extenderArgs;
			}
			
			// The reduced control type is compared with TypeAmp(VbControlExtenderName). A match
			// gives FALSE before any ActiveX check runs.
			if ((Flowable) env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.ReduceTypeDotsSymbol).apply(
												(Flowable) MUtils
												.the_sexecuting(WellKnownSymbols.GetTypeSymbol, 
													(Flowable) env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.IdAmpSymbol).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.CtlSymbol).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) env.lookupVariable(WellKnownSymbols.TypeAmpSymbol).apply(
												extenderArgs
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) Compound
												.nil)
												)
												 , 
												(Flowable) null, 
												(Globals) globals).getHead() != Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				// Only the head of the ActiveX chain's stream is read. FALSE ends with FALSE, and
				// any other value goes on to the LibraryTypes lookup.
				return env.lookupVariable(WellKnownSymbols.IsActiveXSymbol).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.CtlSymbol).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).flatmap(new GenericInternalFunction(((DelayedCallInterface) this)
												, 1
												, env
												, globals)
												).getHead() == Globals.FALSE ? Globals.FALSE : MatchLibraryTypeType(
												(Environment) env, 
												(Globals) globals);
			} //end of if is used for "or"
		} //end of EvalLibraryTypeMember
		
		/// <summary>
		/// Middle step of the library-type ActiveX "or" chain. A symbolic value raises
		/// UnknownErrorException. FALSE asks IsActiveXControlArray about Ctl through label 0. Any
		/// other value is returned unchanged.
		/// </summary>
		public Flowable CheckLibraryTypeControlArray(Sexp arg, Environment env, Globals globals)
		{

			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(WellKnownSymbols.IsActiveXControlArraySymbol).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.CtlSymbol).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).flatmap(new GenericInternalFunction(((DelayedCallInterface) this)
												, 0
												, env
												, globals)
												);
			}
			else
			{
				return arg;
			}
		} //end of CheckLibraryTypeControlArray
		
		/// <summary>
		/// Last step of the library-type ActiveX chain. It rejects a symbolic value and otherwise
		/// returns arg, FALSE included.
		/// </summary>
		public Flowable CheckLibraryTypeActiveXResult(Sexp arg, Environment env, Globals globals)
		{

			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		} //end of CheckLibraryTypeActiveXResult
		
		/// <summary>
		/// Requires the control's reduced type to be TypeAmp with one argument, bound to TypeName,
		/// and then looks up the member in LibraryTypes. Any other shape gives FALSE.
		/// </summary>
		public Flowable MatchLibraryTypeType(Environment env, Globals globals)
		{

			
			Flowable expr = null;
			Frame cframe = PairFrame.nil;
			
			if ((expr = MatchLibraryTypeTypeAmp(
												(Sexp) env.lookupVariable(WellKnownSymbols.ReduceTypeDotsSymbol).apply(
												(Flowable) MUtils.the_sexecuting(WellKnownSymbols.GetTypeSymbol, 
													(Flowable) env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.IdAmpSymbol).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.CtlSymbol).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).getHead()
												 , 
												(Frame) cframe, 
												(Environment) env, 
												(Globals) globals)) != KStream
												.theEmptyStream)
			{
				// Adding the match frame makes TypeName visible to LookupLibraryTypeMember.
				env = (Environment) env.adjoin((Frame) expr.getHead());
				return LookupLibraryTypeMember(
												(Environment) env, 
												(Globals) globals);
			}
			else
			{
				expr = ((Frame) PairFrame.nil);
				return Globals.FALSE;
			}
		} //end of MatchLibraryTypeType
		
		/// <summary>
		/// Same as LookupLibraryGlobalMember, but it reads the entry for TypeName from
		/// LibraryTypes. The result is TRUE unless Get on that hashtable for Pme equals the empty
		/// list, or the entry is not a MultipleHashtable.
		/// </summary>
		public Flowable LookupLibraryTypeMember(Environment env, Globals globals)
		{

			
			Flowable hashResult = null;
			Frame cframe = PairFrame.nil;
			
			// Only the first element of the GetHashMultiple result is tested, starting from an
			// empty frame.
			if ((hashResult = MatchLibraryTypeHash(
												(Sexp) env.lookupVariable(WellKnownSymbols.GetHashMultipleSymbol).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.TypeNameSymbol).crossCons(
												(Flowable) env.lookupVariable(WellKnownSymbols.LibraryTypesSymbol).crossCons(
												(Flowable) Compound
												.nil)
												)
												 , 
												(Flowable) null, 
												(Globals) globals).getHead()
												 , 
												(Frame) PairFrame.nil, 
												(Environment) env, 
												(Globals) globals)) != KStream
												.theEmptyStream)
			{
				env = (Environment) env.adjoin((Frame) hashResult.getHead());
				
				// An empty-list result for Pme means the type has no such member, so the rule
				// gives FALSE.
				if ((Flowable) env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(
												(Flowable) MUtils.the_sexecuting(WellKnownSymbols.GetSymbol, 
													(Flowable) env.lookupVariable(WellKnownSymbols.HashSymbol)).apply(
												(Flowable) env.lookupVariable(WellKnownSymbols.PmeSymbol).crossCons(
												(Flowable) Compound
												.nil)
												 , 
												(Flowable) null, 
												(Globals) globals).crossCons(
												(Flowable) ((Sexp) Compound
												.nil)
												.crossCons(
												(Flowable) Compound
												.nil)
												)
												 , 
												(Flowable) null, 
												(Globals) globals).getHead() != Globals.FALSE)
				{
					return Globals.FALSE;
				}
				else
				{
					return Globals.TRUE;
				} //end of if is used for "or"
			}
			else
			{
				hashResult = ((Frame) PairFrame.nil);
				return Globals.FALSE;
			}
		} //end of LookupLibraryTypeMember
		
		/// <summary>
		/// Binds Hash to expr only when AMHelper.isType accepts it as a MultipleHashtableSymbol
		/// value; otherwise it returns the empty stream.
		/// </summary>
		public Flowable MatchLibraryTypeHash(Sexp expr, Frame cframe, Environment env, Globals globals)
		{

			
			if (AMHelper.isType(WellKnownSymbols.MultipleHashtableSymbol, 
												(Sexp) expr, 
												(Environment) env, 
												(Globals) globals))
			{
				cframe = (Frame) cframe.addBinding(new Binding(WellKnownSymbols.HashSymbol, 
												(Flowable) expr))
												;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		} //end of MatchLibraryTypeHash
		
		/// <summary>
		/// Requires TypeAmp as the functor of the reduced type and hands its argument list to
		/// BindLibraryTypeTypeName.
		/// </summary>
		public Flowable MatchLibraryTypeTypeAmp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, 
												WellKnownSymbols.TypeAmpSymbol
												)) != null)
			{
				return BindLibraryTypeTypeName(
												((Compound) exp).cdr, 
												(Frame) cframe, 
												(Environment) env, 
												(Globals) globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		} //end of MatchLibraryTypeTypeAmp
		
		public Flowable BindLibraryTypeTypeName(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			
			// One-element test: TypeAmp(t) binds TypeName to t, and any other length gives the
			// empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = (Frame) cframe.addBinding(new Binding(WellKnownSymbols.TypeNameSymbol, 
												(Flowable) exp.car))
												;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		} //end of BindLibraryTypeTypeName
		
	} //end of class ActiveXMemberClosures
} //end of namespace Zenletia.VBUpgrade.Closures26
