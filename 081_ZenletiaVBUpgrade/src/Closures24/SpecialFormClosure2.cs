/*
 * Implements four closures, picked by closureid 0 to 3, that answer yes/no questions about a
 * type's members. They call helper functions looked up by symbol in the environment and compare
 * each head with Globals.FALSE by reference. apply checks the argument count with a Bind method,
 * which returns a frame with one binding per operand or KStream.theEmptyStream, then adjoins that
 * frame and runs the matching body. Bodies chain their tests through flatmap into numbered
 * ArgumentGuard continuations, and call routes each label back here with the {env, globals} array
 * the GenericInternalFunction carries. Five-field signatures are taken apart by paired
 * Dispatch/Bind methods.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Closures24
{
	
	/// <summary>
	/// One serializable closure class stands for four closures; closureid, fixed at construction,
	/// decides which arity check and body apply uses.
	/// </summary>
	[Serializable]
	public class SpecialFormClosure2 : ClosureAtom
	{
		/// <summary>
		/// Read only by apply and getcopy: 3 runs the ancestor search, 2, 1 and 0 run the other
		/// checks, and any other value matches no case of apply's switch.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not kept; only env goes to the base class and cid is stored.
		/// </summary>
		public SpecialFormClosure2(int cid, Environment env, Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Arity check for closure 3: exactly three operands, bound in order to TypeName, Prop and
		/// AncestorTypeName.
		/// </summary>
		public  Flowable BindThreeOperands(Compound exp, Environment env, Globals globals)
		{
			// Starts from the empty frame, so the returned frame holds only these three bindings.
			Frame cframe = PairFrame.nil;
			// Length is checked before any car is read, so a short list never reaches the cdr walk
			// below.
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeNameSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.PropSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.AncestorTypeNameSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				// The frame itself is returned as the Flowable; apply takes its head and casts it
				// back to Frame.
				return cframe;
			}
			else
			{
				// The empty stream is the mismatch marker that apply compares by reference before
				// using its fallback.
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs closure 3 in the environment holding TypeName, Prop and AncestorTypeName, forcing
		/// each step before the next because later steps look up what earlier ones define. It
		/// defines FlatType from GetFlattenType, sets Res and EndRecursion to FALSE, and builds
		/// PropCompleteName as StringAppend of the complete name of TypeModifier(TypeName),
		/// DotSeparator and Prop. BasePropCompleteName is built the same way from AncestorTypeName,
		/// or is nil when that ancestor is null or equals PlaceholderAtom. RunNestedLoops runs only
		/// when that base name is non-nil and GetHash finds it in PropertiesTable.
		/// </summary>
		public  Flowable EvaluateThreeStepBody(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.FlatTypeSymbol, env.lookupVariable(SymbolCatalog.GetFlattenTypeSymbol).apply(env.lookupVariable(SymbolCatalog.TypeNameSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.ResSymbol, Globals.FALSE)).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.PropCompleteNameSymbol, env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(MUtils.the_sexecuting(SymbolCatalog.GetCompleteNameSymbol, env.lookupVariable(SymbolCatalog.SymbolTableSymbol)).apply(env.lookupVariable(SymbolCatalog.TypeModifierSymbol).apply(env.lookupVariable(SymbolCatalog.TypeNameSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(((Sexp) VbTokenTable.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.PropSymbol).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.EndRecursionSymbol, Globals.FALSE)).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.BasePropCompleteNameSymbol, ((env.lookupVariable(SymbolCatalog.IsNullSymbol).apply(env.lookupVariable(SymbolCatalog.AncestorTypeNameSymbol).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE) && (env.lookupVariable(SymbolCatalog.IsEqualSymbol).apply(env.lookupVariable(SymbolCatalog.AncestorTypeNameSymbol).crossCons(((Sexp) VbTokenTable.PlaceholderAtom).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE)) ? env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(MUtils.the_sexecuting(SymbolCatalog.GetCompleteNameSymbol, env.lookupVariable(SymbolCatalog.SymbolTableSymbol)).apply(env.lookupVariable(SymbolCatalog.TypeModifierSymbol).apply(env.lookupVariable(SymbolCatalog.AncestorTypeNameSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(((Sexp) VbTokenTable.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.PropSymbol).crossCons(Compound.nil))), null, globals) : Compound.nil)).forceAllSolutions();
			(((env.lookupVariable(SymbolCatalog.IsNullSymbol).apply(env.lookupVariable(SymbolCatalog.BasePropCompleteNameSymbol).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE) && (env.lookupVariable(SymbolCatalog.IsNullSymbol).apply(env.lookupVariable(SymbolCatalog.GetHashSymbol).apply(env.lookupVariable(SymbolCatalog.BasePropCompleteNameSymbol).crossCons(env.lookupVariable(SymbolCatalog.PropertiesTableSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)) ? RunNestedLoops(env, globals) : Globals.TRUE).forceAllSolutions();
			// After RunNestedLoops, EndRecursion is TRUE and Res is returned. Otherwise a non-null
			// ancestor sends the search up through EvaluateTailCondition, and a null ancestor
			// returns Res, still the FALSE set above. Example: base name absent from
			// PropertiesTable with a non-null ancestor returns the EvaluateTailCondition result.
			return (((env.lookupVariable(SymbolCatalog.EndRecursionSymbol).getHead() == Globals.FALSE) && (env.lookupVariable(SymbolCatalog.IsNullSymbol).apply(env.lookupVariable(SymbolCatalog.AncestorTypeNameSymbol).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)) ? EvaluateTailCondition(env, globals) : env.lookupVariable(SymbolCatalog.ResSymbol));
		}
		/// <summary>
		/// Finds the next ancestor with BindLoopResult and stores it as NewAncestorTypeName. A null
		/// ancestor gives FALSE; otherwise the result is whatever the environment's
		/// PropIncludesBaseCarac function returns for TypeName, Prop and that ancestor.
		/// </summary>
		public  Flowable EvaluateTailCondition(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.NewAncestorTypeNameSymbol, BindLoopResult(env, globals))).forceAllSolutions();
			// IsNull's head is compared with FALSE by reference, so any head other than FALSE
			// counts as null and stops with FALSE.
			return (env.lookupVariable(SymbolCatalog.IsNullSymbol).apply(env.lookupVariable(SymbolCatalog.NewAncestorTypeNameSymbol).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) ? Globals.FALSE : env.lookupVariable(SymbolCatalog.PropIncludesBaseCaracSymbol).apply(env.lookupVariable(SymbolCatalog.TypeNameSymbol).crossCons(env.lookupVariable(SymbolCatalog.PropSymbol).crossCons(env.lookupVariable(SymbolCatalog.NewAncestorTypeNameSymbol).crossCons(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Picks AncestorTypeName, or TypeName when AncestorTypeName equals PlaceholderAtom. It
		/// passes that type through TypeModifier, through the complete-name function that
		/// MUtils.the_sexecuting builds over SymbolTable, and then through GetAncestorAllSources.
		/// It then matches the head of the result against a one-operand TypeModifier form and
		/// returns that operand.
		/// </summary>
		public  Flowable BindLoopResult(Environment env, Globals globals)
		{
			// Example: with AncestorTypeName equal to PlaceholderAtom, IsEqual's head is not
			// FALSE, so TypeName is used. Only the head of GetAncestorAllSources's result is
			// examined; later entries never reach the match.
			Sexp items = env.lookupVariable(SymbolCatalog.GetAncestorAllSourcesSymbol).apply(MUtils.the_sexecuting(SymbolCatalog.GetCompleteNameSymbol, env.lookupVariable(SymbolCatalog.SymbolTableSymbol)).apply(env.lookupVariable(SymbolCatalog.TypeModifierSymbol).apply(((env.lookupVariable(SymbolCatalog.IsEqualSymbol).apply(env.lookupVariable(SymbolCatalog.AncestorTypeNameSymbol).crossCons(((Sexp) VbTokenTable.PlaceholderAtom).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE) ? env.lookupVariable(SymbolCatalog.AncestorTypeNameSymbol) : env.lookupVariable(SymbolCatalog.TypeNameSymbol)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead();
			Flowable result = null;
			// The match starts from an empty frame, so LetterT is the only binding it can add.
			Frame cframe = PairFrame.nil;
			// A shape mismatch at either dispatch level comes back as KStream.theEmptyStream and
			// is detected by reference comparison.
			if (!((result = DispatchSingleOperand(items, cframe, env, globals)) == KStream.theEmptyStream))
			{
				// Only this method's local env is rebound; the caller's environment never gains
				// LetterT.
				env = env.adjoin((Frame) result.getHead());
				// LetterT holds the single operand that AddSingleOperandBinding found inside the
				// TypeModifier form.
				return env.lookupVariable(SymbolCatalog.LetterTSymbol);
			}
			else
			{
				// No matching form gives nil, which EvaluateTailCondition then passes to IsNull.
				return Compound.nil;
			}
		}
		/// <summary>
		/// Accepts exp only when WfeHelper.wfeFunctorCheckExpression with TypeModifierSymbol gives
		/// non-null. That result is treated as a compound whose cdr holds the operands.
		/// </summary>
		public  Flowable DispatchSingleOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TypeModifierSymbol)) != null)
			{
				// The cast to Compound relies on the non-null check result being a compound; its
				// car is skipped and only the operand list goes on.
				return AddSingleOperandBinding(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				// Same empty-stream marker as the Bind methods, so BindLoopResult needs only one
				// test.
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the sole operand of the matched form to LetterT in the frame passed in.
		/// </summary>
		public  Flowable AddSingleOperandBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one operand means a non-nil list whose cdr is nil. Zero operands fail the
			// first test; two operands leave a non-nil cdr and fail the second.
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.LetterTSymbol, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Decides whether the property keeps every accessor its base property has, checking Let,
		/// Set and Get in that order. Each test passes when the base name lacks the kind or the
		/// property's own name has it, both asked of HashMultiElemIncludes over PropertiesTable.
		/// The first failing kind stops the chain with result still FALSE. Whatever the outcome,
		/// Res receives it and EndRecursion becomes TRUE, which makes EvaluateThreeStepBody return
		/// Res rather than climbing further.
		/// </summary>
		public  Flowable RunNestedLoops(Environment env, Globals globals)
		{
			// Remains FALSE unless both the Let and Set tests pass and the Get test is reached.
			Flowable result = Globals.FALSE;
			// TRUE when the base name has no Let entry; FALSE means the derived name must be
			// checked for Let as well.
			Flowable withoutLet = (env.lookupVariable(SymbolCatalog.HashMultiElemIncludesSymbol).apply(env.lookupVariable(SymbolCatalog.IsPropWithLetSymbol).crossCons(env.lookupVariable(SymbolCatalog.BasePropCompleteNameSymbol).crossCons(env.lookupVariable(SymbolCatalog.PropertiesTableSymbol).crossCons(Compound.nil))), null, globals).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
			// Guard 27 passes TRUE through, or on FALSE asks about Let for PropCompleteName.
			// Example: base and derived both have Let, so withoutLet is FALSE, the guard returns
			// TRUE and the Set test runs.
			if (withoutLet.flatmap(new GenericInternalFunction(this, 27, new object[] { env, globals })).getHead() != Globals.FALSE)
			{
				Flowable withoutSet = (env.lookupVariable(SymbolCatalog.HashMultiElemIncludesSymbol).apply(env.lookupVariable(SymbolCatalog.IsPropWithSetSymbol).crossCons(env.lookupVariable(SymbolCatalog.BasePropCompleteNameSymbol).crossCons(env.lookupVariable(SymbolCatalog.PropertiesTableSymbol).crossCons(Compound.nil))), null, globals).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
				// Guard 25 does the same for Set: pass TRUE through, or on FALSE look up Set for
				// PropCompleteName.
				if (withoutSet.flatmap(new GenericInternalFunction(this, 25, new object[] { env, globals })).getHead() != Globals.FALSE)
				{
					Flowable withoutGet = (env.lookupVariable(SymbolCatalog.HashMultiElemIncludesSymbol).apply(env.lookupVariable(SymbolCatalog.IsPropWithGetSymbol).crossCons(env.lookupVariable(SymbolCatalog.BasePropCompleteNameSymbol).crossCons(env.lookupVariable(SymbolCatalog.PropertiesTableSymbol).crossCons(Compound.nil))), null, globals).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
					// The Get test's value becomes the result directly. Example: base has Get,
					// derived does not: withoutGet is FALSE, guard 23 asks for the derived Get,
					// receives FALSE, and result is FALSE.
					result = withoutGet.flatmap(new GenericInternalFunction(this, 23, new object[] { env, globals }));
				}
			}
			// Res is written before EndRecursion, and the final return of EvaluateThreeStepBody
			// reads both.
			env.setVariable(SymbolCatalog.ResSymbol, result).forceAllSolutions();
			// The caller forces this value and discards it; only the two variable writes matter.
			return env.setVariable(SymbolCatalog.EndRecursionSymbol, Globals.TRUE);
		}
		/// <summary>
		/// Label 27, second half of the Let test. TRUE, meaning the base lacks Let, is returned
		/// unchanged. FALSE triggers the Let lookup for PropCompleteName, whose value then passes
		/// through guard 26.
		/// </summary>
		public  Flowable ArgumentGuard27(Sexp arg, Environment env, Globals globals)
		{
			// A symbolic value can't decide the branch, so every guard in this class throws
			// UnknownErrorException for it before testing FALSE.
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			// Identity comparison with Globals.FALSE: only that exact atom selects this branch,
			// and any other constant is taken as true.
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.HashMultiElemIncludesSymbol).apply(env.lookupVariable(SymbolCatalog.IsPropWithLetSymbol).crossCons(env.lookupVariable(SymbolCatalog.PropCompleteNameSymbol).crossCons(env.lookupVariable(SymbolCatalog.PropertiesTableSymbol).crossCons(Compound.nil))), null, globals).flatmap(new GenericInternalFunction(this, 26, new object[] { env, globals }));
			}
			else
			{
				// Returning arg itself keeps the caller's value, so a later flatmap sees the same
				// TRUE.
				return arg;
			}
		}
		/// <summary>
		/// Label 26, the end of the Let chain: after the symbolic check it returns its input
		/// unchanged, FALSE included.
		/// </summary>
		public  Flowable ArgumentGuard26(Sexp arg, Environment env, Globals globals)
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
		}
		/// <summary>
		/// Label 25, the Set counterpart of guard 27. TRUE passes through; FALSE asks
		/// HashMultiElemIncludes whether PropCompleteName has Set and sends the answer to guard 24.
		/// </summary>
		public  Flowable ArgumentGuard25(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.HashMultiElemIncludesSymbol).apply(env.lookupVariable(SymbolCatalog.IsPropWithSetSymbol).crossCons(env.lookupVariable(SymbolCatalog.PropCompleteNameSymbol).crossCons(env.lookupVariable(SymbolCatalog.PropertiesTableSymbol).crossCons(Compound.nil))), null, globals).flatmap(new GenericInternalFunction(this, 24, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Label 24, the end of the Set chain: returns the derived Set answer unchanged once it is
		/// known to be constant.
		/// </summary>
		public  Flowable ArgumentGuard24(Sexp arg, Environment env, Globals globals)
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
		}
		/// <summary>
		/// Label 23, the Get counterpart. TRUE passes through; FALSE looks up Get for
		/// PropCompleteName, and guard 22 finishes.
		/// </summary>
		public  Flowable ArgumentGuard23(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.HashMultiElemIncludesSymbol).apply(env.lookupVariable(SymbolCatalog.IsPropWithGetSymbol).crossCons(env.lookupVariable(SymbolCatalog.PropCompleteNameSymbol).crossCons(env.lookupVariable(SymbolCatalog.PropertiesTableSymbol).crossCons(Compound.nil))), null, globals).flatmap(new GenericInternalFunction(this, 22, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Label 22, the end of the Get chain; its value becomes RunNestedLoops' result and so Res.
		/// </summary>
		public  Flowable ArgumentGuard22(Sexp arg, Environment env, Globals globals)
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
		}
		/// <summary>
		/// Arity check for closure 2: exactly two operands, bound to TypeName and Pme. Any other
		/// count returns the empty stream and apply uses its fallback.
		/// </summary>
		public  Flowable BindTwoOperands(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeNameSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.PmeSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Closure 2 body. Types that IsTypeCompleteNameToActivex accepts, and types whose
		/// TypeModifier form IsUserControl rejects, both give FALSE. Otherwise the result is the
		/// negation of a disjunction. One side holds when the Event signature of Pme matches and
		/// its user-control-prefixed name is not shadowable. The other side holds when that
		/// signature's conflict resolution scheme, asked with the public modifier, equals
		/// RenamesKeyword.
		/// </summary>
		public  Flowable EvaluateNestedGuard(Environment env, Globals globals)
		{
			// The ActiveX test runs first, so such types never reach the user-control or signature
			// checks.
			if (env.lookupVariable(SymbolCatalog.IsTypeCompleteNameToActivexSymbol).apply(env.lookupVariable(SymbolCatalog.TypeNameSymbol).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				// IsUserControl is applied to TypeModifier(TypeName), not to the bare name.
				if (env.lookupVariable(SymbolCatalog.IsUserControlSymbol).apply(env.lookupVariable(SymbolCatalog.TypeModifierSymbol).apply(env.lookupVariable(SymbolCatalog.TypeNameSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
				{
					return Globals.FALSE;
				}
				else
				{
					Flowable items = EvaluateCombinedCheck(env, globals);
					// Example: EvaluateCombinedCheck gives FALSE and the scheme is not Renames, so
					// guard 21 yields FALSE, guard 20 keeps it, and TRUE is returned.
					return (items.flatmap(new GenericInternalFunction(this, 21, new object[] { env, globals })).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
				}
			}
		}
		/// <summary>
		/// Builds the Event signature of Pme with PmeSignatureModifier over EventKeyword, nil, Pme,
		/// nil and the current Segment, then takes its head apart into PmeClass, AccessType,
		/// PmeName, ReturnType and ArgTypes. A match returns TRUE when IsShadowableProp rejects
		/// UserControlPrefix joined to PmeName and FALSE when it accepts it. A shape mismatch
		/// returns FALSE.
		/// </summary>
		public  Flowable EvaluateCombinedCheck(Environment env, Globals globals)
		{
			// Segment is applied with no arguments, so the signature depends on whatever segment
			// the environment currently reports.
			Sexp items = env.lookupVariable(SymbolCatalog.PmeSignatureModifierSymbol).apply(((Sexp) VbTokenTable.EventKeyword).crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.PmeSymbol).crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			if (!((result = DispatchFiveOperandsA(items, cframe, env, globals)) == KStream.theEmptyStream))
			{
				// The adjoined frame lives only in this local env; the guards that follow still
				// run with the env captured earlier.
				env = env.adjoin((Frame) result.getHead());
				// Only PmeName of the five bound fields is read.
				return (env.lookupVariable(SymbolCatalog.IsShadowablePropSymbol).apply(env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(((Sexp) VbTokenTable.UserControlPrefix).crossCons(env.lookupVariable(SymbolCatalog.PmeNameSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
			}
			else
			{
				// A head that is not a five-operand PmeSignatureModifier form counts the same as a
				// shadowable name.
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Same functor check as DispatchSingleOperand but for PmeSignatureModifierSymbol; the
		/// operand list then goes to BindFiveOperandsA.
		/// </summary>
		public  Flowable DispatchFiveOperandsA(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PmeSignatureModifierSymbol)) != null)
			{
				return BindFiveOperandsA(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds exactly five operands in fixed order: PmeClass, AccessType, PmeName, ReturnType,
		/// ArgTypes. Other lengths give the empty stream. The B to G pairs below repeat this.
		/// </summary>
		public  Flowable BindFiveOperandsA(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 5)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.PmeClassSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.AccessTypeSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.PmeNameSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ReturnTypeSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ArgTypesSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 21, the disjunction step of closure 2. A non-FALSE signature check passes through.
		/// On FALSE it asks whether GetConflictResolutionScheme, given the Event signature and the
		/// PublicModifier result, equals RenamesKeyword, then goes to guard 20. The other Renames
		/// tests here pass only the signature.
		/// </summary>
		public  Flowable ArgumentGuard21(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.IsEqualSymbol).apply(((Sexp) VbTokenTable.RenamesKeyword).crossCons(env.lookupVariable(SymbolCatalog.GetConflictResolutionSchemeSymbol).apply(env.lookupVariable(SymbolCatalog.PmeSignatureModifierSymbol).apply(((Sexp) VbTokenTable.EventKeyword).crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.PmeSymbol).crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.PublicModifierSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 20, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Label 20, the end of closure 2's chain: returns the Renames answer unchanged for
		/// EvaluateNestedGuard to negate.
		/// </summary>
		public  Flowable ArgumentGuard20(Sexp arg, Environment env, Globals globals)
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
		}
		/// <summary>
		/// Arity check for closure 1: three operands bound to TypeName, Pme and AccessLevel.
		/// BindThreeOperands takes the same count but binds different names, so only closureid
		/// decides which runs.
		/// </summary>
		public  Flowable BindNamedTriple(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeNameSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.PmeSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.AccessLevelSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Closure 1 body. ActiveX types, non-user-control types and non-public access levels all
		/// give FALSE. For a public member of a user control it tries Property, Method and Event in
		/// turn. It returns TRUE at the first kind where both the signature check and the Renames
		/// test are FALSE, and FALSE if no kind qualifies.
		/// </summary>
		public  Flowable EvaluateGuardedPair(Environment env, Globals globals)
		{
			if (env.lookupVariable(SymbolCatalog.IsTypeCompleteNameToActivexSymbol).apply(env.lookupVariable(SymbolCatalog.TypeNameSymbol).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else if (env.lookupVariable(SymbolCatalog.IsUserControlSymbol).apply(env.lookupVariable(SymbolCatalog.TypeModifierSymbol).apply(env.lookupVariable(SymbolCatalog.TypeNameSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else if (env.lookupVariable(SymbolCatalog.IsEqualSymbol).apply(env.lookupVariable(SymbolCatalog.AccessLevelSymbol).crossCons(env.lookupVariable(SymbolCatalog.PublicModifierSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
			{
				// Property pass: EvaluateFirstGuard first, then guard 18 falls back to the Renames
				// test when that gives FALSE.
				Flowable items = EvaluateFirstGuard(env, globals);
				// The negation is TRUE only when both halves of the property disjunction were
				// FALSE.
				Flowable negated = (items.flatmap(new GenericInternalFunction(this, 18, new object[] { env, globals })).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
				// Guard 19 returns TRUE at once or moves on to the Method kind.
				return negated.flatmap(new GenericInternalFunction(this, 19, new object[] { env, globals }));
			}
			else
			{
				// A member whose AccessLevel differs from the PublicModifier result stops here
				// with FALSE.
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Same test as EvaluateCombinedCheck but on the Property signature of Pme, taken apart by
		/// the B pair.
		/// </summary>
		public  Flowable EvaluateFirstGuard(Environment env, Globals globals)
		{
			Sexp items = env.lookupVariable(SymbolCatalog.PmeSignatureModifierSymbol).apply(((Sexp) VbTokenTable.PropertyKeyword).crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.PmeSymbol).crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			if (!((result = DispatchFiveOperandsB(items, cframe, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) result.getHead());
				return (env.lookupVariable(SymbolCatalog.IsShadowablePropSymbol).apply(env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(((Sexp) VbTokenTable.UserControlPrefix).crossCons(env.lookupVariable(SymbolCatalog.PmeNameSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Functor check for the Property signature; operands go to BindFiveOperandsB.
		/// </summary>
		public  Flowable DispatchFiveOperandsB(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PmeSignatureModifierSymbol)) != null)
			{
				return BindFiveOperandsB(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Five-operand binder used only by EvaluateFirstGuard; same order and length rule as
		/// BindFiveOperandsA.
		/// </summary>
		public  Flowable BindFiveOperandsB(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 5)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.PmeClassSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.AccessTypeSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.PmeNameSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ReturnTypeSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ArgTypesSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 18: when the Property signature check is FALSE, asks whether that signature's
		/// conflict resolution scheme equals RenamesKeyword and hands the answer to guard 17.
		/// </summary>
		public  Flowable ArgumentGuard18(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.IsEqualSymbol).apply(((Sexp) VbTokenTable.RenamesKeyword).crossCons(env.lookupVariable(SymbolCatalog.GetConflictResolutionSchemeSymbol).apply(env.lookupVariable(SymbolCatalog.PmeSignatureModifierSymbol).apply(((Sexp) VbTokenTable.PropertyKeyword).crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.PmeSymbol).crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 17, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Label 17: returns the Property Renames answer unchanged.
		/// </summary>
		public  Flowable ArgumentGuard17(Sexp arg, Environment env, Globals globals)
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
		}
		/// <summary>
		/// Label 19, reached with the negated Property result. TRUE ends closure 1 with TRUE. FALSE
		/// repeats the negated disjunction for the Method signature, using EvaluateSecondGuard and
		/// guard 15, and continues with guard 16.
		/// </summary>
		public  Flowable ArgumentGuard19(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				Flowable items = EvaluateSecondGuard(env, globals);
				Flowable negated = (items.flatmap(new GenericInternalFunction(this, 15, new object[] { env, globals })).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
				// Flatmapping the negation lets a TRUE skip the Event pass entirely.
				return negated.flatmap(new GenericInternalFunction(this, 16, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// The signature check again, this time on MethodKeyword, taken apart by the C pair.
		/// </summary>
		public  Flowable EvaluateSecondGuard(Environment env, Globals globals)
		{
			Sexp items = env.lookupVariable(SymbolCatalog.PmeSignatureModifierSymbol).apply(((Sexp) VbTokenTable.MethodKeyword).crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.PmeSymbol).crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			if (!((result = DispatchFiveOperandsC(items, cframe, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) result.getHead());
				return (env.lookupVariable(SymbolCatalog.IsShadowablePropSymbol).apply(env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(((Sexp) VbTokenTable.UserControlPrefix).crossCons(env.lookupVariable(SymbolCatalog.PmeNameSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Functor check for the Method signature; operands go to BindFiveOperandsC.
		/// </summary>
		public  Flowable DispatchFiveOperandsC(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PmeSignatureModifierSymbol)) != null)
			{
				return BindFiveOperandsC(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Five-operand binder for EvaluateSecondGuard; same layout as the A binder.
		/// </summary>
		public  Flowable BindFiveOperandsC(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 5)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.PmeClassSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.AccessTypeSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.PmeNameSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ReturnTypeSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ArgTypesSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 15: on a FALSE Method check, asks whether the Method signature's scheme equals
		/// RenamesKeyword, then goes to guard 14.
		/// </summary>
		public  Flowable ArgumentGuard15(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.IsEqualSymbol).apply(((Sexp) VbTokenTable.RenamesKeyword).crossCons(env.lookupVariable(SymbolCatalog.GetConflictResolutionSchemeSymbol).apply(env.lookupVariable(SymbolCatalog.PmeSignatureModifierSymbol).apply(((Sexp) VbTokenTable.MethodKeyword).crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.PmeSymbol).crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 14, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Label 14: returns the Method Renames answer unchanged.
		/// </summary>
		public  Flowable ArgumentGuard14(Sexp arg, Environment env, Globals globals)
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
		}
		/// <summary>
		/// Label 16: TRUE passes through. FALSE tries the Event kind through EvaluateThirdGuard and
		/// guard 12, negated, and guard 13 ends the chain. Example: Property and Method each have a
		/// FALSE check but a Renames scheme, so both negations are FALSE and the Event pass
		/// decides.
		/// </summary>
		public  Flowable ArgumentGuard16(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				Flowable items = EvaluateThirdGuard(env, globals);
				Flowable negated = (items.flatmap(new GenericInternalFunction(this, 12, new object[] { env, globals })).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
				return negated.flatmap(new GenericInternalFunction(this, 13, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// The Event-signature check of closure 1, identical in effect to EvaluateCombinedCheck,
		/// taken apart by the D pair.
		/// </summary>
		public  Flowable EvaluateThirdGuard(Environment env, Globals globals)
		{
			Sexp items = env.lookupVariable(SymbolCatalog.PmeSignatureModifierSymbol).apply(((Sexp) VbTokenTable.EventKeyword).crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.PmeSymbol).crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			if (!((result = DispatchFiveOperandsD(items, cframe, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) result.getHead());
				return (env.lookupVariable(SymbolCatalog.IsShadowablePropSymbol).apply(env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(((Sexp) VbTokenTable.UserControlPrefix).crossCons(env.lookupVariable(SymbolCatalog.PmeNameSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Functor check for closure 1's Event signature; operands go to BindFiveOperandsD.
		/// </summary>
		public  Flowable DispatchFiveOperandsD(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PmeSignatureModifierSymbol)) != null)
			{
				return BindFiveOperandsD(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Five-operand binder for EvaluateThirdGuard; same layout as the A binder.
		/// </summary>
		public  Flowable BindFiveOperandsD(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 5)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.PmeClassSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.AccessTypeSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.PmeNameSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ReturnTypeSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ArgTypesSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 12: on a FALSE Event check, asks whether the Event signature's scheme equals
		/// RenamesKeyword, then goes to guard 11.
		/// </summary>
		public  Flowable ArgumentGuard12(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.IsEqualSymbol).apply(((Sexp) VbTokenTable.RenamesKeyword).crossCons(env.lookupVariable(SymbolCatalog.GetConflictResolutionSchemeSymbol).apply(env.lookupVariable(SymbolCatalog.PmeSignatureModifierSymbol).apply(((Sexp) VbTokenTable.EventKeyword).crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.PmeSymbol).crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 11, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Label 11: returns the Event Renames answer unchanged.
		/// </summary>
		public  Flowable ArgumentGuard11(Sexp arg, Environment env, Globals globals)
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
		}
		/// <summary>
		/// Label 13: last step of closure 1; the negated Event result is returned as the body's
		/// value.
		/// </summary>
		public  Flowable ArgumentGuard13(Sexp arg, Environment env, Globals globals)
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
		}
		/// <summary>
		/// Arity check for closure 0: four operands bound to TypeName, Pme, Type and AccessLevel.
		/// </summary>
		public  Flowable BindFourOperands(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeNameSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.PmeSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.AccessLevelSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Closure 0 body. ActiveX types give FALSE. Otherwise the current value of
		/// InitializeCodeGeneration, looked up and not applied, goes to guard 10. A non-FALSE value
		/// is returned as is, and FALSE runs the user-control checks there.
		/// </summary>
		public  Flowable EvaluateRecursiveTest(Environment env, Globals globals)
		{
			if ((env.lookupVariable(SymbolCatalog.IsTypeCompleteNameToActivexSymbol).apply(env.lookupVariable(SymbolCatalog.TypeNameSymbol).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE))
			{
				return Globals.FALSE;
			}
			else
			{
				// Because the variable's value is flatmapped directly, a symbolic value reaching
				// guard 10 throws instead of being tested.
				return env.lookupVariable(SymbolCatalog.InitializeCodeGenerationSymbol).flatmap(new GenericInternalFunction(this, 10, new object[] { env, globals }));
			}
		}
		/// <summary>
		/// Label 10, holding closure 0's checks. outcome stays FALSE unless the type is a user
		/// control, AccessLevel equals the PublicModifier result, and IsShadowableProp accepts
		/// UserControlPrefixDotted joined to Pme. Then Property, Method and Event are tried as in
		/// closure 1, using guards 7, 8, 4, 5, 1 and 2. Every outcome passes through guard 9.
		/// </summary>
		public  Flowable ArgumentGuard10(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				// Default for every member that fails the conditions below.
				Flowable outcome = Globals.FALSE;
				// True for a user control whose dotted-prefix name IsShadowableProp rejects; such
				// a member keeps outcome at FALSE.
				bool unshadowableUserControl = (env.lookupVariable(SymbolCatalog.IsUserControlSymbol).apply(env.lookupVariable(SymbolCatalog.TypeModifierSymbol).apply(env.lookupVariable(SymbolCatalog.TypeNameSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) && (env.lookupVariable(SymbolCatalog.IsShadowablePropSymbol).apply(env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(((Sexp) VbTokenTable.UserControlPrefixDotted).crossCons(env.lookupVariable(SymbolCatalog.PmeSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE);
				// IsUserControl must also hold, so the first clause comes down to the dotted name
				// being shadowable. Example: user control, public access, shadowable name: all
				// clauses hold and the chain runs. The same member with non-public access fails
				// the IsEqual clause and stays FALSE.
				if (!unshadowableUserControl && (env.lookupVariable(SymbolCatalog.IsEqualSymbol).apply(env.lookupVariable(SymbolCatalog.AccessLevelSymbol).crossCons(env.lookupVariable(SymbolCatalog.PublicModifierSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) && (env.lookupVariable(SymbolCatalog.IsUserControlSymbol).apply(env.lookupVariable(SymbolCatalog.TypeModifierSymbol).apply(env.lookupVariable(SymbolCatalog.TypeNameSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE))
				{
					// Property pass, then guard 7 adds the Renames test.
					Flowable items = EvaluateLookupPlan(env, globals);
					Flowable negated = (items.flatmap(new GenericInternalFunction(this, 7, new object[] { env, globals })).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
					// Guard 8 returns TRUE at once or tries the Method kind.
					outcome = negated.flatmap(new GenericInternalFunction(this, 8, new object[] { env, globals }));
				}
				// Guard 9 only rejects a symbolic outcome; constants come back unchanged.
				return outcome.flatmap(new GenericInternalFunction(this, 9, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Property-signature check for closure 0, taken apart by the E pair; same result rule as
		/// EvaluateFirstGuard.
		/// </summary>
		public  Flowable EvaluateLookupPlan(Environment env, Globals globals)
		{
			Sexp items = env.lookupVariable(SymbolCatalog.PmeSignatureModifierSymbol).apply(((Sexp) VbTokenTable.PropertyKeyword).crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.PmeSymbol).crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			if (!((result = DispatchFiveOperandsE(items, cframe, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) result.getHead());
				return (env.lookupVariable(SymbolCatalog.IsShadowablePropSymbol).apply(env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(((Sexp) VbTokenTable.UserControlPrefix).crossCons(env.lookupVariable(SymbolCatalog.PmeNameSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Functor check for closure 0's Property signature; operands go to BindFiveOperandsE.
		/// </summary>
		public  Flowable DispatchFiveOperandsE(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PmeSignatureModifierSymbol)) != null)
			{
				return BindFiveOperandsE(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Five-operand binder for EvaluateLookupPlan; same layout as the A binder.
		/// </summary>
		public  Flowable BindFiveOperandsE(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 5)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.PmeClassSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.AccessTypeSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.PmeNameSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ReturnTypeSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ArgTypesSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 7: on a FALSE Property check, compares the Property signature's scheme with
		/// RenamesKeyword and goes to guard 6.
		/// </summary>
		public  Flowable ArgumentGuard7(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.IsEqualSymbol).apply(((Sexp) VbTokenTable.RenamesKeyword).crossCons(env.lookupVariable(SymbolCatalog.GetConflictResolutionSchemeSymbol).apply(env.lookupVariable(SymbolCatalog.PmeSignatureModifierSymbol).apply(((Sexp) VbTokenTable.PropertyKeyword).crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.PmeSymbol).crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 6, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Label 6: returns the Property Renames answer unchanged.
		/// </summary>
		public  Flowable ArgumentGuard6(Sexp arg, Environment env, Globals globals)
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
		}
		/// <summary>
		/// Label 8: TRUE ends with TRUE. FALSE runs the Method kind through EvaluateProcedureCall
		/// and guard 4, negates it, and continues with guard 5.
		/// </summary>
		public  Flowable ArgumentGuard8(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				Flowable items = EvaluateProcedureCall(env, globals);
				Flowable negated = (items.flatmap(new GenericInternalFunction(this, 4, new object[] { env, globals })).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
				return negated.flatmap(new GenericInternalFunction(this, 5, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Method-signature check for closure 0, taken apart by the F pair.
		/// </summary>
		public  Flowable EvaluateProcedureCall(Environment env, Globals globals)
		{
			Sexp items = env.lookupVariable(SymbolCatalog.PmeSignatureModifierSymbol).apply(((Sexp) VbTokenTable.MethodKeyword).crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.PmeSymbol).crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			if (!((result = DispatchFiveOperandsF(items, cframe, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) result.getHead());
				return (env.lookupVariable(SymbolCatalog.IsShadowablePropSymbol).apply(env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(((Sexp) VbTokenTable.UserControlPrefix).crossCons(env.lookupVariable(SymbolCatalog.PmeNameSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Functor check for closure 0's Method signature; operands go to BindFiveOperandsF.
		/// </summary>
		public  Flowable DispatchFiveOperandsF(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PmeSignatureModifierSymbol)) != null)
			{
				return BindFiveOperandsF(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Five-operand binder for EvaluateProcedureCall; same layout as the A binder.
		/// </summary>
		public  Flowable BindFiveOperandsF(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 5)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.PmeClassSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.AccessTypeSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.PmeNameSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ReturnTypeSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ArgTypesSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 4: on a FALSE Method check, compares the Method signature's scheme with
		/// RenamesKeyword and goes to guard 3.
		/// </summary>
		public  Flowable ArgumentGuard4(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.IsEqualSymbol).apply(((Sexp) VbTokenTable.RenamesKeyword).crossCons(env.lookupVariable(SymbolCatalog.GetConflictResolutionSchemeSymbol).apply(env.lookupVariable(SymbolCatalog.PmeSignatureModifierSymbol).apply(((Sexp) VbTokenTable.MethodKeyword).crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.PmeSymbol).crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Label 3: returns the Method Renames answer unchanged.
		/// </summary>
		public  Flowable ArgumentGuard3(Sexp arg, Environment env, Globals globals)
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
		}
		/// <summary>
		/// Label 5: TRUE passes through. FALSE runs the Event kind through EvaluateFlatCall and
		/// guard 1, negated, with guard 2 ending the chain.
		/// </summary>
		public  Flowable ArgumentGuard5(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				Flowable items = EvaluateFlatCall(env, globals);
				Flowable negated = (items.flatmap(new GenericInternalFunction(this, 1, new object[] { env, globals })).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
				return negated.flatmap(new GenericInternalFunction(this, 2, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Event-signature check for closure 0, taken apart by the G pair.
		/// </summary>
		public  Flowable EvaluateFlatCall(Environment env, Globals globals)
		{
			Sexp items = env.lookupVariable(SymbolCatalog.PmeSignatureModifierSymbol).apply(((Sexp) VbTokenTable.EventKeyword).crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.PmeSymbol).crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			if (!((result = DispatchFiveOperandsG(items, cframe, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) result.getHead());
				return (env.lookupVariable(SymbolCatalog.IsShadowablePropSymbol).apply(env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(((Sexp) VbTokenTable.UserControlPrefix).crossCons(env.lookupVariable(SymbolCatalog.PmeNameSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Functor check for closure 0's Event signature; operands go to BindFiveOperandsG.
		/// </summary>
		public  Flowable DispatchFiveOperandsG(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PmeSignatureModifierSymbol)) != null)
			{
				return BindFiveOperandsG(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Five-operand binder for EvaluateFlatCall; same layout as the A binder.
		/// </summary>
		public  Flowable BindFiveOperandsG(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 5)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.PmeClassSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.AccessTypeSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.PmeNameSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ReturnTypeSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ArgTypesSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 1: on a FALSE Event check, compares the Event signature's scheme with
		/// RenamesKeyword and goes to guard 0.
		/// </summary>
		public  Flowable ArgumentGuard1(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.IsEqualSymbol).apply(((Sexp) VbTokenTable.RenamesKeyword).crossCons(env.lookupVariable(SymbolCatalog.GetConflictResolutionSchemeSymbol).apply(env.lookupVariable(SymbolCatalog.PmeSignatureModifierSymbol).apply(((Sexp) VbTokenTable.EventKeyword).crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.PmeSymbol).crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Label 0: returns the Event Renames answer unchanged.
		/// </summary>
		public  Flowable ArgumentGuard0(Sexp arg, Environment env, Globals globals)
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
		}
		/// <summary>
		/// Label 2: last step of closure 0's chain; returns the negated Event result unchanged.
		/// </summary>
		public  Flowable ArgumentGuard2(Sexp arg, Environment env, Globals globals)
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
		}
		/// <summary>
		/// Label 9: applied to every outcome of guard 10, so only symbolic input changes anything.
		/// </summary>
		public  Flowable ArgumentGuard9(Sexp arg, Environment env, Globals globals)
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
		}
		/// <summary>
		/// Continuation dispatcher. Every GenericInternalFunction built here carries this instance,
		/// a label from 0 to 27 and the array {env, globals}, and the label picks the guard.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			// state must hold env first and globals second; any other layout makes these casts
			// throw InvalidCastException.
			Environment env = (Environment) state[0];
			Globals globals = (Globals) state[1];
			switch (label)
			{
				case 27: result = ArgumentGuard27(arg, env, globals);
					break;
				case 26: result = ArgumentGuard26(arg, env, globals);
					break;
				case 25: result = ArgumentGuard25(arg, env, globals);
					break;
				case 24: result = ArgumentGuard24(arg, env, globals);
					break;
				case 23: result = ArgumentGuard23(arg, env, globals);
					break;
				case 22: result = ArgumentGuard22(arg, env, globals);
					break;
				case 21: result = ArgumentGuard21(arg, env, globals);
					break;
				case 20: result = ArgumentGuard20(arg, env, globals);
					break;
				case 19: result = ArgumentGuard19(arg, env, globals);
					break;
				case 18: result = ArgumentGuard18(arg, env, globals);
					break;
				case 17: result = ArgumentGuard17(arg, env, globals);
					break;
				case 16: result = ArgumentGuard16(arg, env, globals);
					break;
				case 15: result = ArgumentGuard15(arg, env, globals);
					break;
				case 14: result = ArgumentGuard14(arg, env, globals);
					break;
				case 13: result = ArgumentGuard13(arg, env, globals);
					break;
				case 12: result = ArgumentGuard12(arg, env, globals);
					break;
				case 11: result = ArgumentGuard11(arg, env, globals);
					break;
				case 10: result = ArgumentGuard10(arg, env, globals);
					break;
				case 9: result = ArgumentGuard9(arg, env, globals);
					break;
				case 8: result = ArgumentGuard8(arg, env, globals);
					break;
				case 7: result = ArgumentGuard7(arg, env, globals);
					break;
				case 6: result = ArgumentGuard6(arg, env, globals);
					break;
				case 5: result = ArgumentGuard5(arg, env, globals);
					break;
				case 4: result = ArgumentGuard4(arg, env, globals);
					break;
				case 3: result = ArgumentGuard3(arg, env, globals);
					break;
				case 2: result = ArgumentGuard2(arg, env, globals);
					break;
				case 1: result = ArgumentGuard1(arg, env, globals);
					break;
				case 0: result = ArgumentGuard0(arg, env, globals);
					break;
			}
			// A label outside 0 to 27 matches no case and leaves result null.
			return result;
		}
		/// <summary>
		/// Entry point. closureid picks the arity check and body, and the Bind frame is adjoined to
		/// the env this closure holds, not to any caller environment. exp is read only when the
		/// arity check fails.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// Stays null unless a body runs or the fallback assigns it.
			Flowable result = null;
			Flowable dframe = null;
			switch (closureid)
			{
				// Closure 3: three operands, then the ancestor search in EvaluateThreeStepBody.
				case 3:  dframe = BindThreeOperands(args, env, globals);
					 if (!(dframe == KStream.theEmptyStream))
					{
						result = EvaluateThreeStepBody(env.adjoin((Frame) dframe.getHead()), globals);
					}
					 break;
				 // Closure 2: two operands, then EvaluateNestedGuard.
				 case 2:  dframe = BindTwoOperands(args, env, globals);
					 if (!(dframe == KStream.theEmptyStream))
					{
						result = EvaluateNestedGuard(env.adjoin((Frame) dframe.getHead()), globals);
					}
					 break;
				 // Closure 1: three operands under different names, then EvaluateGuardedPair.
				 case 1:  dframe = BindNamedTriple(args, env, globals);
					 if (!(dframe == KStream.theEmptyStream))
					{
						result = EvaluateGuardedPair(env.adjoin((Frame) dframe.getHead()), globals);
					}
					 break;
				 // Closure 0: four operands, then EvaluateRecursiveTest.
				 case 0:  dframe = BindFourOperands(args, env, globals);
					 if (!(dframe == KStream.theEmptyStream))
					{
						result = EvaluateRecursiveTest(env.adjoin((Frame) dframe.getHead()), globals);
					}
					 break;
				 }
			// Arity-mismatch fallback. Example: closure 3 given two arguments fails its Length
			// check, and with exp equal to CallXOperatorSymbol the call yields the empty stream.
			if (dframe == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperatorSymbol)
				{
					// Result is the same empty-stream value the Bind methods use for a mismatch.
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					// Any other symbol is handed back as the result itself.
					result = exp;
				}
				else
				{
					// A non-symbol expression is rejected with OutOfTheLanguageException carrying
					// exp.
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Rebinds the same closure to another environment. The constructor never stores globals,
		/// so passing null loses nothing.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SpecialFormClosure2(closureid, env, null);
		}
	}
}
