/*
 * Matches s-expression arguments against fixed patterns and builds results from them, with one
 * closure type whose closureid selects among five behaviours. For ids 2 and 0, a single target
 * that is a two-argument PairSymbol compound becomes a fixed chain of IdentifierSymbol,
 * MemberAccessSymbol and InvocationSymbol applications, ending in the FileMinorPartKey or
 * FileMajorPartKey identifier. For the same ids, a target that is an ApplicationSymbol of such a
 * pair to one argument becomes a RewriteSymbol application that carries a new closure with id 3 or
 * 1. That closure, applied later with no arguments, builds a CombineSymbol result from the
 * captured Left and Argument bindings. Id 4 builds an invocation from the GetDirectoryNameKey and
 * ExecutablePathKey identifiers. One-identifier argument lists are built once into static
 * VbMappingConstants slots and then reused.
 */
using QuerySymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_HpupUpUszDbudi_mtq.QuerySymbols;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_5_mtq
{
	
	/// <summary>
	/// One class serves as several callable closures: closureid picks the behaviour in apply, and
	/// call is the continuation entry used by the flatmap matchers. The inherited env is the
	/// environment captured at construction, and every Build and Expand method reads its bindings
	/// from there.
	/// </summary>
	[System.Serializable()]
	public class ExpansionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Arity check for closure id 4: the argument list must hold exactly one element. That
		/// element is never bound, so BuildPathExpression does not depend on the argument's value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPathArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The negated test passes only for a one-element list. For (x), exp is not nil and its
			// cdr is nil, so the check succeeds; for () or (x y) the code falls through to the
			// empty stream.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// Success is signalled by returning the empty frame itself rather than the empty
				// stream. apply tells the two apart by reference and unpacks the frame with
				// getHead.
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Builds the id 4 result as the InvocationSymbol value applied to two arguments. The first
		/// is the identifier built from GetDirectoryNameKey and the second is the identifier built
		/// from ExecutablePathKey.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPathExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Constructors are fetched from the environment at call time, so the result depends on
			// what the captured environment binds to these symbols.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r1 = env.lookupVariable(QuerySymbols.InvocationSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r2 = env.lookupVariable(QuerySymbols.IdentifierSymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p1;
			// The one-element list (GetDirectoryNameKey) is built on first use and stored in a
			// static slot, so every instance reuses it afterwards. Changing the key here requires
			// clearing or renaming the slot as well.
			if (VbMappingConstants.CompoundSlot28 != null)
				p1 = VbMappingConstants.CompoundSlot28;
			else
			{
				p1 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbMappingConstants.GetDirectoryNameKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbMappingConstants.CompoundSlot28 = p1;
			}
			// Applying the identifier value to the cached list gives the first argument of the
			// invocation.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r3 = r2.apply(p1, null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r4 = env.lookupVariable(QuerySymbols.IdentifierSymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p2;
			if (VbMappingConstants.CompoundSlot53 != null)
				p2 = VbMappingConstants.CompoundSlot53;
			else
			{
				p2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbMappingConstants.ExecutablePathKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbMappingConstants.CompoundSlot53 = p2;
			}
			// Argument lists are built right to left with crossCons onto nil. With a standing for
			// r3 and b for the ExecutablePathKey identifier, r1 is applied to the list (a b). The
			// exp parameter is null, so any failure handling inside those applications sees no
			// fallback expression.
			return r1.apply(r3.crossCons(r4.apply(p2, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Arity check for closure id 2: the list must hold exactly one element. It binds that
		/// element to TargetSymbol in a fresh frame, which ExpandMinorTarget reads back after apply
		/// adjoins the frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMinorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// addBinding returns the extended frame, so the result must be reassigned; the
				// original empty frame is left as it was.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.TargetSymbol, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry for closure id 2 once the target is bound; it forwards to ExpandMinorTarget with
		/// the adjoined environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandMinor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ExpandMinorTarget(env, globals);
		}
		/// <summary>
		/// Tries two patterns on the bound target in order: first a two-argument PairSymbol
		/// compound, then an ApplicationSymbol compound whose first argument is such a pair and
		/// which has exactly one more argument. Order matters because the pair test runs first, so
		/// a pair target never reaches the application branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandMinorTarget(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// TargetSymbol was bound by MatchMinorArguments, so the lookup yields a stream whose
			// head is the original argument.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp target = env.lookupVariable(QuerySymbols.TargetSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The pattern match returns either the empty stream or a frame holding Left and Right.
			// The comparison is by reference against the shared theEmptyStream instance.
			if ((r1 = MatchMinorPair(target, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Adjoining the match frame makes Left and Right visible to the lookups below. The
				// IdentifierSymbol, MemberAccessSymbol and InvocationSymbol lookups still resolve
				// through the outer environment.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) r1.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r2 = env.lookupVariable(QuerySymbols.MemberAccessSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r3 = env.lookupVariable(QuerySymbols.InvocationSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r4 = env.lookupVariable(QuerySymbols.IdentifierSymbol);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p1;
				// Slots 57 to 62 are shared with ExpandMajorTarget, so the first of the two
				// expansions to run fills them and both reuse the same lists.
				if (VbMappingConstants.CompoundSlot62 != null)
					p1 = VbMappingConstants.CompoundSlot62;
				else
				{
					p1 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbMappingConstants.QualifiedGetVersionInfoKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbMappingConstants.CompoundSlot62 = p1;
				}
				// r5 is the identifier built from QualifiedGetVersionInfoKey. It becomes the
				// callee of the outer invocation built into r20.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r5 = r4.apply(p1, null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r6 = env.lookupVariable(QuerySymbols.MemberAccessSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r7 = env.lookupVariable(QuerySymbols.InvocationSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r8 = env.lookupVariable(QuerySymbols.MemberAccessSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r9 = env.lookupVariable(QuerySymbols.MemberAccessSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r10 = env.lookupVariable(QuerySymbols.MemberAccessSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r11 = env.lookupVariable(QuerySymbols.IdentifierSymbol);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p2;
				if (VbMappingConstants.CompoundSlot61 != null)
					p2 = VbMappingConstants.CompoundSlot61;
				else
				{
					p2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbMappingConstants.SystemNamespaceKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbMappingConstants.CompoundSlot61 = p2;
				}
				// r12 is the identifier from SystemNamespaceKey, the innermost left operand of the
				// member-access chain.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r12 = r11.apply(p2, null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r13 = env.lookupVariable(QuerySymbols.IdentifierSymbol);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p3;
				if (VbMappingConstants.CompoundSlot60 != null)
					p3 = VbMappingConstants.CompoundSlot60;
				else
				{
					p3 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbMappingConstants.ReflectionKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbMappingConstants.CompoundSlot60 = p3;
				}
				// Member access of r12 with the ReflectionKey identifier. Each following step
				// wraps the previous result as the left operand.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r14 = r10.apply(r12.crossCons(r13.apply(p3, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r15 = env.lookupVariable(QuerySymbols.IdentifierSymbol);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p4;
				if (VbMappingConstants.CompoundSlot59 != null)
					p4 = VbMappingConstants.CompoundSlot59;
				else
				{
					p4 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbMappingConstants.AssemblyKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbMappingConstants.CompoundSlot59 = p4;
				}
				// r16 extends the chain with the AssemblyKey identifier, giving member access of
				// (member access of System and Reflection) with Assembly, in terms of the key
				// names.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r16 = r9.apply(r14.crossCons(r15.apply(p4, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r17 = env.lookupVariable(QuerySymbols.IdentifierSymbol);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p5;
				if (VbMappingConstants.CompoundSlot58 != null)
					p5 = VbMappingConstants.CompoundSlot58;
				else
				{
					p5 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbMappingConstants.GetExecutingAssemblyKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbMappingConstants.CompoundSlot58 = p5;
				}
				// Member access of r16 with the GetExecutingAssemblyKey identifier, wrapped in an
				// invocation whose argument list holds only that member access. The invocation
				// therefore has a one-element list rather than separate callee and arguments.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r18 = r7.apply(r8.apply(r16.crossCons(r17.apply(p5, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r19 = env.lookupVariable(QuerySymbols.IdentifierSymbol);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p6;
				if (VbMappingConstants.CompoundSlot57 != null)
					p6 = VbMappingConstants.CompoundSlot57;
				else
				{
					p6 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbMappingConstants.LocationKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbMappingConstants.CompoundSlot57 = p6;
				}
				// Member access of r18 with the LocationKey identifier, passed as the single
				// argument to an invocation whose first element is r5. The result is an invocation
				// of r5 on the location access.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r20 = r3.apply(r5.crossCons(r6.apply(r18.crossCons(r19.apply(p6, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r21 = env.lookupVariable(QuerySymbols.IdentifierSymbol);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p7;
				if (VbMappingConstants.CompoundSlot38 != null)
					p7 = VbMappingConstants.CompoundSlot38;
				else
				{
					p7 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbMappingConstants.FileMinorPartKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbMappingConstants.CompoundSlot38 = p7;
				}
				// The outermost step is member access of r20 with the FileMinorPartKey identifier.
				// Left and Right from the pair match are not referenced anywhere in this chain.
				return r2.apply(r20.crossCons(r21.apply(p7, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
			{
				// Fallback pattern: the target must be ApplicationSymbol(PairSymbol(left, right),
				// argument). A successful stream has as its head a frame binding Left, Right and
				// Argument.
				if ((r1 = MatchMinorApplication(target, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) r1.getHead());
					// Builds RewriteSymbol applied to three items. These are MinorKey, an
					// ApplicationSymbol rebuilt from the PairSymbol of Left and Right plus
					// Argument, and a new id 3 closure. The closure captures this adjoined env, so
					// its later BuildMinorAccessor call can still look up Left and Argument.
					return env.lookupVariable(QuerySymbols.RewriteSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbMappingConstants.MinorKey).crossCons(env.lookupVariable(QuerySymbols.ApplicationSymbol).apply(env.lookupVariable(QuerySymbols.PairSymbol).apply(env.lookupVariable(QuerySymbols.LeftSymbol).crossCons(env.lookupVariable(QuerySymbols.RightSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(QuerySymbols.ArgumentSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(new ExpansionClosure(3, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
				}
				else
				{
					// When neither pattern matches, the result is Compound.nil rather than the
					// empty stream. apply has already accepted the arity, so it returns this nil
					// as the result instead of running its failure handling.
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
			}
		}
		/// <summary>
		/// Body of closure id 3. Result: CombineSymbol of two parts. The first is
		/// MemberAccessSymbol of (WrapSymbol of Left and an empty value) with the MinorKey
		/// identifier; the second is WrapSymbol of Argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildMinorAccessor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r1 = env.lookupVariable(QuerySymbols.CombineSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r2 = env.lookupVariable(QuerySymbols.MemberAccessSymbol);
			// EmptySymbol is applied to nil, which means no arguments, and its result becomes the
			// second argument of WrapSymbol alongside Left.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r3 = env.lookupVariable(QuerySymbols.WrapSymbol).apply(env.lookupVariable(QuerySymbols.LeftSymbol).crossCons(env.lookupVariable(QuerySymbols.EmptySymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r4 = env.lookupVariable(QuerySymbols.IdentifierSymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p1;
			// Slot 37 holds the one-element list of MinorKey, built once and shared by every id 3
			// closure.
			if (VbMappingConstants.CompoundSlot37 != null)
				p1 = VbMappingConstants.CompoundSlot37;
			else
			{
				p1 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbMappingConstants.MinorKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbMappingConstants.CompoundSlot37 = p1;
			}
			// The Combine argument list is (memberAccess wrap(Argument)), built right to left with
			// crossCons onto nil.
			return r1.apply(r2.apply(r3.crossCons(r4.apply(p1, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(QuerySymbols.WrapSymbol).apply(env.lookupVariable(QuerySymbols.ArgumentSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Returns the empty stream unless exp has ApplicationSymbol as its functor. On a match,
		/// the compound's cdr, which holds the application's arguments, goes to
		/// MatchMinorApplicationParts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMinorApplication(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.ApplicationSymbol)) != null)
			{
				return MatchMinorApplicationParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first argument as a pair, then continues lazily on the remaining arguments.
		/// For Application(Pair(a,b), c), the pair part yields a frame with Left=a and Right=b, and
		/// the continuation then binds Argument=c.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMinorApplicationParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r1 = MatchMinorApplicationPair(exp.car, cframe, env, globals);
				ExpansionClosure clo = this;
				// Label 1 routes the continuation in call to BindMinorArgument. The Major path
				// uses label 0.
				int sym = 1;
				// The state order (rest of the arguments, env, globals) must match the casts in
				// call.
				object[] st1 = new object[3];
				st1[0] = exp.cdr;
				st1[1] = env;
				st1[2] = globals;
				// flatmap runs the continuation on each frame the pair match yields. If the pair
				// match returns the empty stream, no binding happens and the result stays empty.
				return r1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(clo, sym, st1));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Continuation step: what remains after the pair must be exactly one element. For (c) it
		/// binds Argument=c on the frame from the pair match; () or (c d) give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMinorArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.ArgumentSymbol, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first application argument must have PairSymbol as its functor; its argument list
		/// goes to BindMinorApplicationPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMinorApplicationPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.PairSymbol)) != null)
			{
				return BindMinorApplicationPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMinorApplicationPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The pair must have exactly two arguments. (a b) binds Left=a and Right=b, while (a)
			// or (a b c) give the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.LeftSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.RightSymbol, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Used as the first pattern in ExpandMinorTarget: the target itself must have PairSymbol
		/// as its functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMinorPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.PairSymbol)) != null)
			{
				return BindMinorPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMinorPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same exact-two rule: Left is bound to the first element and Right to the second,
			// after exp steps to its cdr.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.LeftSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.RightSymbol, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Arity check for closure id 0, identical to the Minor version: exactly one element, bound
		/// to TargetSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMajorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.TargetSymbol, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry for closure id 0 once the target is bound; it forwards to ExpandMajorTarget.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandMajor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ExpandMajorTarget(env, globals);
		}
		/// <summary>
		/// Mirrors ExpandMinorTarget with three differences. The final identifier uses
		/// FileMajorPartKey through slot 40, the rewrite uses MajorKey, and the deferred closure
		/// has id 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandMajorTarget(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp target = env.lookupVariable(QuerySymbols.TargetSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A pair target is tried first; an application of a pair is tried only if this match
			// returns the empty stream.
			if ((r1 = MatchMajorPair(target, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) r1.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r2 = env.lookupVariable(QuerySymbols.MemberAccessSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r3 = env.lookupVariable(QuerySymbols.InvocationSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r4 = env.lookupVariable(QuerySymbols.IdentifierSymbol);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p1;
				// This reads the same slot as the Minor path, so the list built by whichever
				// expansion runs first is shared.
				if (VbMappingConstants.CompoundSlot62 != null)
					p1 = VbMappingConstants.CompoundSlot62;
				else
				{
					p1 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbMappingConstants.QualifiedGetVersionInfoKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbMappingConstants.CompoundSlot62 = p1;
				}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r5 = r4.apply(p1, null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r6 = env.lookupVariable(QuerySymbols.MemberAccessSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r7 = env.lookupVariable(QuerySymbols.InvocationSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r8 = env.lookupVariable(QuerySymbols.MemberAccessSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r9 = env.lookupVariable(QuerySymbols.MemberAccessSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r10 = env.lookupVariable(QuerySymbols.MemberAccessSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r11 = env.lookupVariable(QuerySymbols.IdentifierSymbol);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p2;
				if (VbMappingConstants.CompoundSlot61 != null)
					p2 = VbMappingConstants.CompoundSlot61;
				else
				{
					p2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbMappingConstants.SystemNamespaceKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbMappingConstants.CompoundSlot61 = p2;
				}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r12 = r11.apply(p2, null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r13 = env.lookupVariable(QuerySymbols.IdentifierSymbol);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p3;
				if (VbMappingConstants.CompoundSlot60 != null)
					p3 = VbMappingConstants.CompoundSlot60;
				else
				{
					p3 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbMappingConstants.ReflectionKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbMappingConstants.CompoundSlot60 = p3;
				}
				// Same chain as the Minor path: member access of the SystemNamespaceKey identifier
				// with the ReflectionKey identifier.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r14 = r10.apply(r12.crossCons(r13.apply(p3, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r15 = env.lookupVariable(QuerySymbols.IdentifierSymbol);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p4;
				if (VbMappingConstants.CompoundSlot59 != null)
					p4 = VbMappingConstants.CompoundSlot59;
				else
				{
					p4 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbMappingConstants.AssemblyKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbMappingConstants.CompoundSlot59 = p4;
				}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r16 = r9.apply(r14.crossCons(r15.apply(p4, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r17 = env.lookupVariable(QuerySymbols.IdentifierSymbol);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p5;
				if (VbMappingConstants.CompoundSlot58 != null)
					p5 = VbMappingConstants.CompoundSlot58;
				else
				{
					p5 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbMappingConstants.GetExecutingAssemblyKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbMappingConstants.CompoundSlot58 = p5;
				}
				// Invocation whose argument list holds the member access of r16 with the
				// GetExecutingAssemblyKey identifier.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r18 = r7.apply(r8.apply(r16.crossCons(r17.apply(p5, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r19 = env.lookupVariable(QuerySymbols.IdentifierSymbol);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p6;
				if (VbMappingConstants.CompoundSlot57 != null)
					p6 = VbMappingConstants.CompoundSlot57;
				else
				{
					p6 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbMappingConstants.LocationKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbMappingConstants.CompoundSlot57 = p6;
				}
				// Invocation of the QualifiedGetVersionInfoKey identifier r5 on the member access
				// of r18 with LocationKey.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r20 = r3.apply(r5.crossCons(r6.apply(r18.crossCons(r19.apply(p6, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r21 = env.lookupVariable(QuerySymbols.IdentifierSymbol);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p7;
				// Slot 40 and FileMajorPartKey are the only inputs in this chain that differ from
				// the Minor expansion.
				if (VbMappingConstants.CompoundSlot40 != null)
					p7 = VbMappingConstants.CompoundSlot40;
				else
				{
					p7 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbMappingConstants.FileMajorPartKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbMappingConstants.CompoundSlot40 = p7;
				}
				return r2.apply(r20.crossCons(r21.apply(p7, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
			{
				// Fallback to ApplicationSymbol(PairSymbol(left, right), argument), matched
				// through the Major helpers with continuation label 0.
				if ((r1 = MatchMajorApplication(target, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) r1.getHead());
					// The RewriteSymbol call carries MajorKey, the rebuilt application, and an id
					// 1 closure that captures the env holding Left, Right and Argument.
					return env.lookupVariable(QuerySymbols.RewriteSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbMappingConstants.MajorKey).crossCons(env.lookupVariable(QuerySymbols.ApplicationSymbol).apply(env.lookupVariable(QuerySymbols.PairSymbol).apply(env.lookupVariable(QuerySymbols.LeftSymbol).crossCons(env.lookupVariable(QuerySymbols.RightSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(QuerySymbols.ArgumentSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(new ExpansionClosure(1, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
				}
				else
				{
					// No pattern matched; Compound.nil goes back to apply as the result.
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
			}
		}
		/// <summary>
		/// Body of closure id 1: CombineSymbol of MemberAccessSymbol of (WrapSymbol of Left and an
		/// empty value) with the MajorKey identifier, and WrapSymbol of Argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildMajorAccessor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r1 = env.lookupVariable(QuerySymbols.CombineSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r2 = env.lookupVariable(QuerySymbols.MemberAccessSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r3 = env.lookupVariable(QuerySymbols.WrapSymbol).apply(env.lookupVariable(QuerySymbols.LeftSymbol).crossCons(env.lookupVariable(QuerySymbols.EmptySymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r4 = env.lookupVariable(QuerySymbols.IdentifierSymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p1;
			// Slot 39 caches the one-element list of MajorKey.
			if (VbMappingConstants.CompoundSlot39 != null)
				p1 = VbMappingConstants.CompoundSlot39;
			else
			{
				p1 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbMappingConstants.MajorKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbMappingConstants.CompoundSlot39 = p1;
			}
			return r1.apply(r2.apply(r3.crossCons(r4.apply(p1, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(QuerySymbols.WrapSymbol).apply(env.lookupVariable(QuerySymbols.ArgumentSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Requires ApplicationSymbol as the functor and hands its arguments to
		/// MatchMajorApplicationParts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMajorApplication(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.ApplicationSymbol)) != null)
			{
				return MatchMajorApplicationParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the leading pair and then continues lazily on the rest, like the Minor version.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMajorApplicationParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r1 = MatchMajorApplicationPair(exp.car, cframe, env, globals);
				ExpansionClosure clo = this;
				// Label 0 selects BindMajorArgument in call.
				int sym = 0;
				object[] st1 = new object[3];
				// State order (rest, env, globals) is what call expects when it casts state[0],
				// state[1] and state[2].
				st1[0] = exp.cdr;
				st1[1] = env;
				st1[2] = globals;
				return r1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(clo, sym, st1));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rest after the pair must be exactly one element, which is bound to ArgumentSymbol on the
		/// incoming frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMajorArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.ArgumentSymbol, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The application's first argument must have PairSymbol as its functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMajorApplicationPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.PairSymbol)) != null)
			{
				return BindMajorApplicationPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMajorApplicationPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two pair arguments are required; they bind Left and Right in order.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.LeftSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.RightSymbol, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First pattern tried in ExpandMajorTarget: the target must have PairSymbol as its
		/// functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMajorPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.PairSymbol)) != null)
			{
				return BindMajorPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMajorPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The exact-two check comes before reading car twice, so the second car is taken from
			// a non-nil cdr.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.LeftSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.RightSymbol, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Continuation dispatcher for the flatmap in the ApplicationParts matchers. arg is a frame
		/// from the pair match, and state holds the arguments left after the pair, together with
		/// env and globals.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r1 = null;
			switch (label)
			{
				case 1: 
					// Label 1 comes from MatchMinorApplicationParts.
					r1 = BindMinorArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 0: 
					// Label 0 comes from MatchMajorApplicationParts.
					r1 = BindMajorArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
			}
			// Any label other than 0 or 1 leaves r1 null, and that null is returned.
			return r1;
		}
		/// <summary>
		/// Selects the behaviour of apply: 0 for Major expansion, 2 for Minor expansion, 4 for the
		/// path expression, and 1 and 3 for the deferred accessors created by the expansions.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env reaches the base closure; globals is taken in but not stored, since each apply
		/// call supplies its own.
		/// </summary>
		public ExpansionClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// First checks the arguments for the chosen closureid, then builds the result from the
		/// captured env. exp is a fallback that matters only when the argument check fails.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
			switch (closureid)
			{
				case 3: 
					// Deferred accessors accept only an empty argument list. The empty frame is
					// adjoined so that the result is built in a fresh scope over the captured env.
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						res = BuildMinorAccessor(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) cframe.getHead()), globals);
					}
					else
					{
						// Any argument to a deferred accessor counts as an arity failure and goes
						// to the fallback handling below.
						cframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 1: 
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						res = BuildMajorAccessor(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) cframe.getHead()), globals);
					}
					else
					{
						cframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 4: 
					// For id 4, cframe is either the empty frame, meaning success, or the empty
					// stream, meaning failure.
					cframe = MatchPathArguments(args, env, globals);
					// Only a successful match adjoins the frame and builds the result; on failure
					// res stays null until the failure branch below.
					if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						res = BuildPathExpression(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) cframe.getHead()), globals);
					}
					break;
				case 2: 
					// For id 2, the frame binds TargetSymbol to the single argument.
					cframe = MatchMinorArguments(args, env, globals);
					if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						res = ExpandMinor(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) cframe.getHead()), globals);
					}
					break;
				case 0: 
					// For id 0, the frame binds TargetSymbol to the single argument.
					cframe = MatchMajorArguments(args, env, globals);
					if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						res = ExpandMajor(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) cframe.getHead()), globals);
					}
					break;
			}
			// Reached only on an arity failure. A pattern miss inside the expansions returns
			// Compound.nil and skips this branch. An unknown closureid leaves cframe null, which
			// also skips it.
			if (cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The fallback is compared by reference with SilentFailSymbol; a match turns the
				// failure into an empty result.
				if (exp == QuerySymbols.SilentFailSymbol)
				{
					res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Any other symbol given as the fallback is returned unchanged as the result.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						res = exp;
					}
					else
					{
						// A non-symbol fallback, including a null exp, raises
						// OutOfTheLanguageException carrying that value.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return res;
		}
		/// <summary>
		/// Copies keep closureid but rebind to the given environment, so a copied deferred accessor
		/// looks up Left and Argument in the new env.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ExpansionClosure(closureid, env, null);
		}
	}
}
