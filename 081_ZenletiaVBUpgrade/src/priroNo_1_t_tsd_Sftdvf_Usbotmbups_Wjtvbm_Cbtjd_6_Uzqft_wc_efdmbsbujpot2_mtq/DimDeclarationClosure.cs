/*
 * Works out the text and environment state for a declaration held in the environment variables
 * ArrayName, ArraySize and TypeSymbol. apply dispatches on closureid to one of four bodies; each
 * runs in env extended with the frame its argument pattern produced. ProcessDeclaration is the
 * main body. It sets BagInfo, RenamedName, ReDeclaringAFunc, PrevType, WarningMsg and Ranges in
 * that order, because each later step reads the earlier ones. Every matcher returns a Frame of
 * bindings or KStream.theEmptyStream for no match. The Get and Compute helpers take the first case
 * that matches or throw OutOfTheLanguageException, and call resumes the deferred matches and
 * flatmap steps created under labels 0 to 3.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using VbLiteralAtoms = Zenletia.VBUpgrade.Declarations.VbLiteralAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot2_mtq
{
	/// <summary>
	/// A closure whose behaviour is picked by closureid: id 0 formats lower bounds, 1 processes a
	/// declaration, 2 appends one entry to TypeDeclArraySize and 3 resolves the declared type. It
	/// captures env through the base ClosureAtom constructor, and getcopy rebuilds it with the same
	/// id over another environment.
	/// </summary>
	[System.Serializable()]

	public class DimDeclarationClosure: ClosureAtom
	{
		/// <summary>
		/// Selects the branch in apply, from 0 to 3. Any other value leaves bindings null, so the
		/// empty-stream fallback is skipped and apply returns null.
		/// </summary>
		public new int closureid = 0;

		/// <summary>
		/// Keeps cid so that apply can dispatch later; env is handed to the base class, which apply
		/// and the bodies read as env.
		/// </summary>
		public DimDeclarationClosure(int cid, Environment env, Globals globals): base(env)

		{
			closureid = cid;
		}

		/// <summary>
		/// Resumes work that was deferred elsewhere in this class. GenericPromise objects with
		/// labels 0 and 3, and GenericInternalFunction objects with labels 1 and 2, pack their
		/// arguments into state in exactly the order they are unpacked here, so both sides must
		/// change together. For the flatmap labels, arg carries the element the stream is
		/// delivering.
		/// </summary>
		public override Flowable /* MetaValue */ call(int label, object[] state, Sexp arg)

		{

        switch (label)
        {
		#region SwitchCases
            // Label 3 is the deferred DotWith alternative of MatchDotWithInterleaved. state holds
            // exp, the starting frame, env and globals.
            case 3: 
            return this.MatchDotWithDelayed(((Sexp) state[0]) /*exp*/, ((Frame) state[1]) /*cframe*/, ((Environment) state[2]) /*env*/, ((Globals) state[3]) /*globals*/);
            // Label 2 continues MatchLocalBagArgs after the first list element matched ShiftLocal.
            // arg is the frame from that match and state[0] is the rest of the list, which is
            // bound to SymbolT and Rest.
            case 2: 
            return this.MatchLocalBagTail(((Compound) state[0]) /*iseg*/, ((Frame) (object) arg), ((Environment) state[1]) /*env*/, ((Globals) state[2]) /*globals*/);
            // Label 1 is the flatmap step from apply case 0 when exp is CallXOperator. Each frame
            // from MatchLowerBoundArgs is adjoined onto env, and BuildLowerBounds runs in that
            // scope.
            case 1: 
            // The adjoined environment passes through the static InternalFunction.addjoinresult
            // and is used at once. Each label-1 call overwrites it.
            InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
			return this.BuildLowerBounds(InternalFunction.addjoinresult, ((Globals) state[0]) /*globals*/);
            // Label 0 is the deferred ParenMarker alternative of MatchRangeInterleaved. state
            // holds expr, the starting frame, env and globals.
            case 0: 
            return this.MatchParenRangeDelayed(((Sexp) state[0]) /*expr*/, ((Frame) state[1]) /*cframe*/, ((Environment) state[2]) /*env*/, ((Globals) state[3]) /*globals*/);
		#endregion
        }
        // Reached only for labels outside 0 to 3.
        return null; 
        }

		/// <summary>
		/// Matches args against the pattern for closureid and runs the body in env extended with
		/// the match frame. When nothing matched, the result depends on exp: the empty stream for
		/// CallXOperator, exp itself when it is a SymbolAtom, and an OutOfTheLanguageException
		/// otherwise.
		/// </summary>
		public override Flowable /* MetaValue */ apply(Compound args, Flowable /* MetaValue */ exp, Globals globals)
		{
			Flowable /* MetaValue */ the_answer = null;
			Flowable /* MetaValue */ bindings = null;
			switch (closureid)
			{
				// Id 2 accepts a one-element argument list, bound to SymbolI. ProcessDeclaration
				// hands closures of this id to IterN, so every call adds one entry to
				// TypeDeclArraySize.
				case 2: 
					bindings = this.MatchSingleArgument(((Compound) args) /*exp*/, ((Environment) env), ((Globals) globals));
					// Only the head frame is used. MatchSingleArgument yields either one frame or
					// the empty stream.
					if (((Flowable /* MetaValue */ ) bindings) != ((Flowable /* MetaValue */ ) KStream.theEmptyStream))
					{
						the_answer = this.AppendTypeDeclArraySize((Environment) env.adjoin((Frame) (object) bindings.getHead()), ((Globals) globals));
					} 
					break;
				// Ids 3 and 1 take no arguments. Only the empty list matches, with an empty frame;
				// any other list sets bindings to the empty stream, which sends control to the
				// fallback after the switch.
				case 3: 
					if (((Compound) args) == ((Compound) Compound.nil))
					{
						bindings = PairFrame.nil;
						// Adjoining the empty frame gives the body a fresh scope. Variables it
						// defines then land there and not in the captured env.
						the_answer = this.ResolveDeclaredType((Environment) env.adjoin((Frame) (object) bindings.getHead()), ((Globals) globals));
					}
					else
					{
						bindings = KStream.theEmptyStream;
					} 
					break;
				// Same no-argument pattern as id 3, running the full declaration processing.
				case 1: 
					if (((Compound) args) == ((Compound) Compound.nil))
					{
						bindings = PairFrame.nil;
						the_answer = this.ProcessDeclaration((Environment) env.adjoin((Frame) (object) bindings.getHead()), ((Globals) globals));
					}
					else
					{
						bindings = KStream.theEmptyStream;
					} 
					break;
				// Id 0 needs at least two arguments. For example, args (a b c d) give IsZero=a,
				// Elem=b and Rest=segment(c d). One argument or none yields the empty stream.
				case 0: 
					bindings = this.MatchLowerBoundArgs(((Compound) args) /*exp*/, ((Environment) env), ((Globals) globals));
					if (((Flowable /* MetaValue */ ) bindings) != ((Flowable /* MetaValue */ ) KStream.theEmptyStream))
					{
						// For any exp other than CallXOperator only the first frame is used. For
						// CallXOperator every frame of the stream is mapped through call label 1,
						// with globals carried in state.
						if (((Flowable /* MetaValue */ ) exp) != ((Flowable /* MetaValue */ ) UpgradeSymbols.CallXOperator))
						{
							the_answer = this.BuildLowerBounds((Environment) env.adjoin((Frame) (object) bindings.getHead()), ((Globals) globals));
						}
						else
						{
							the_answer = ((Flowable /* MetaValue */ ) bindings).flatmap(((InternalFunction) new GenericInternalFunction(this, 1, new object[]{globals})));
						} 
					} 
					break;
			}
			// Fallback for a failed match. A null bindings from an unknown id does not equal the
			// empty stream and skips this block.
			if (((Flowable /* MetaValue */ ) bindings) == ((Flowable /* MetaValue */ ) KStream.theEmptyStream))
			{
				if (((Flowable /* MetaValue */ ) exp) == ((Flowable /* MetaValue */ ) UpgradeSymbols.CallXOperator))
				{
					the_answer = KStream.theEmptyStream;
				}
				else if (((Flowable /* MetaValue */ ) exp) is SymbolAtom)
				{
					the_answer = exp;
				}
				else
				{
					// Any other exp cannot be handled by this closure and is rejected with the exp
					// attached.
					throw new OutOfTheLanguageException(exp);
				} 
			} 
			return the_answer;
		}

		/// <summary>
		/// Makes the same closure over a different environment. globals is passed as null, and the
		/// constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new DimDeclarationClosure(this.closureid, env, null);
		}

		/// <summary>
		/// If ReDeclaringAFunc is a Bag whose second element is TRUE, PrevType is returned as it
		/// stands. Otherwise, when TypeSymbol equals the VariantMarker result and IsTypeQuery is an
		/// empty segment, the type comes out of PrevType through ResolveTypeFromPrevType. In every
		/// other case ResolveCurrentType returns TypeSymbol.
		/// </summary>
		public Flowable ResolveDeclaredType(Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if (this.IsRedeclaredFunction(env, globals).getHead() == (object) Globals.FALSE)
			{
				// A short-circuit AND. IsEmptySegment runs only when IsEqual did not give FALSE,
				// and the result is either FALSE or IsEmptySegment's value.
				Flowable isVariantQuery = env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(UpgradeSymbols.TypeSymbol).crossCons(env.lookupVariable(UpgradeSymbols.VariantMarker).apply((Compound) Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() == (object) Globals.FALSE ? (Flowable) Globals.FALSE : env.lookupVariable(UpgradeSymbols.IsEmptySegment).apply(env.lookupVariable(UpgradeSymbols.IsTypeQuery).crossCons(Compound.nil), null, globals);
				if (isVariantQuery.getHead() == (object) Globals.FALSE)
				{
					the_answer = this.ResolveCurrentType(env, globals);
				}
				else
				{
					the_answer = this.ResolveTypeFromPrevType(env, globals);
				}
			}
			else
			{
				the_answer = env.lookupVariable(UpgradeSymbols.PrevType);
			}
			return the_answer;
		}

		/// <summary>
		/// Turns the match on ReDeclaringAFunc into TRUE or FALSE. The bindings themselves are
		/// thrown away.
		/// </summary>
		public Flowable IsRedeclaredFunction(Environment env, Globals globals)
		{
			Flowable the_answer = null;
			// ReDeclaringAFunc is set by ProcessDeclaration from ComputeRedeclaringFunction, so
			// this depends on that step having run.
			Sexp op = env.lookupVariable(UpgradeSymbols.ReDeclaringAFunc).getHead();
			Flowable bindings = null;
			Frame cframe = PairFrame.nil;
			if ((bindings = this.MatchRedeclaredBag(op, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				the_answer = Globals.TRUE;
			}
			else
			{
				bindings = PairFrame.nil;
				the_answer = Globals.FALSE;
			} 
			return the_answer;
		}

		/// <summary>
		/// Proceeds only when wfeFunctorCheckExpression returns non-null for the Bag functor; null
		/// means no match. The arguments after the functor then go to MatchRedeclaredBagArgs.
		/// </summary>
		public Flowable MatchRedeclaredBag(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.Bag)) != null)
			{
				the_answer = this.MatchRedeclaredBagArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				the_answer = KStream.theEmptyStream;
			} 
			return the_answer;
		}

		/// <summary>
		/// Needs exactly two arguments: the first is bound to CaretT and the second must be equalp
		/// to TRUE. For example, (Bag FALSE TRUE) matches with CaretT=FALSE, while (Bag TRUE FALSE)
		/// or (Bag x) give the empty stream.
		/// </summary>
		public Flowable MatchRedeclaredBagArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.CaretT, (Flowable) exp.car));
				exp = exp.cdr;
				if (exp.car.equalp((Sexp) Globals.TRUE))
				{
					exp = exp.cdr;
					the_answer = cframe;
				}
				else
				{
					the_answer = KStream.theEmptyStream;
				}
			}
			else
			{
				the_answer = KStream.theEmptyStream;
			} 
			return the_answer;
		}

		/// <summary>
		/// Tries three cases on the head of PrevType, in order: an ArrayInconsistentDimensions form
		/// with one argument, an ArrayMarker form with one argument, then any value. Each case
		/// binds SymbolT. The two wrapped forms therefore return their inner type, and anything
		/// else returns PrevType itself.
		/// </summary>
		public Flowable ResolveTypeFromPrevType(Environment env, Globals globals)
		{
			Flowable the_answer = null;
			Sexp op = env.lookupVariable(UpgradeSymbols.PrevType).getHead();
			Flowable bindings = null;
			Frame cframe = PairFrame.nil;
			if ((bindings = this.MatchInconsistentDimensions(op, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) bindings.getHead());
				the_answer = env.lookupVariable(UpgradeSymbols.SymbolT);
			}
			else
			{
				if ((bindings = this.MatchArrayMarker(op, cframe, env, globals)) != (object) KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) (object) bindings.getHead());
					the_answer = env.lookupVariable(UpgradeSymbols.SymbolT);
				}
				else
				{
					// BindSymbolT matches any value, so this is the catch-all branch.
					if ((bindings = this.BindSymbolT(op, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
					{
						env = env.adjoin((Frame) (object) bindings.getHead());
						the_answer = env.lookupVariable(UpgradeSymbols.SymbolT);
					}
					else
					{
						throw new OutOfTheLanguageException((Flowable) VbLiteralAtoms.MatchCaseFlag);
					} 
				} 
			} 
			return the_answer;
		}

		/// <summary>
		/// Catch-all pattern that binds SymbolT to expr without any test.
		/// </summary>
		public Flowable BindSymbolT(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.SymbolT, (Flowable) expr));
			return cframe;
		}

		/// <summary>
		/// Unwraps an ArrayMarker form; any other head gives the empty stream.
		/// </summary>
		public Flowable MatchArrayMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.ArrayMarker)) != null)
			{
				the_answer = this.MatchArrayMarkerArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				the_answer = KStream.theEmptyStream;
			} 
			return the_answer;
		}

		/// <summary>
		/// The test !(nil || cdr != nil) accepts exactly one argument. For example, (ArrayMarker t)
		/// binds SymbolT=t, while (ArrayMarker) and (ArrayMarker t u) fail.
		/// </summary>
		public Flowable MatchArrayMarkerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.SymbolT, (Flowable) exp.car));
				the_answer = cframe;
			}
			else
			{
				the_answer = KStream.theEmptyStream;
			} 
			return the_answer;
		}

		/// <summary>
		/// Unwraps an ArrayInconsistentDimensions form; any other head gives the empty stream.
		/// </summary>
		public Flowable MatchInconsistentDimensions(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.ArrayInconsistentDimensions)) != null)
			{
				the_answer = this.MatchInconsistentDimensionsArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				the_answer = KStream.theEmptyStream;
			} 
			return the_answer;
		}

		/// <summary>
		/// Same one-argument rule as MatchArrayMarkerArgs. The single argument is bound to SymbolT.
		/// </summary>
		public Flowable MatchInconsistentDimensionsArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.SymbolT, (Flowable) exp.car));
				the_answer = cframe;
			}
			else
			{
				the_answer = KStream.theEmptyStream;
			} 
			return the_answer;
		}

		/// <summary>
		/// Always returns TypeSymbol. Before that, when TypeSymbol equals the IntegerMarker result
		/// and ProcessingTypeDecl is not FALSE, it sends SetIsIntToShortForced with the argument
		/// TRUE to the TypeSymbol value.
		/// </summary>
		public Flowable ResolveCurrentType(Environment env, Globals globals)
		{
			Flowable forced = null;
			// A short-circuit AND. ProcessingTypeDecl is read only when the IsEqual test did not
			// give FALSE.
			Flowable isIntegerInTypeDecl = env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(UpgradeSymbols.TypeSymbol).crossCons(env.lookupVariable(UpgradeSymbols.IntegerMarker).apply((Compound) Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() == (object) Globals.FALSE ? (Flowable) Globals.FALSE : env.lookupVariable(UpgradeSymbols.ProcessingTypeDecl);
			if (isIntegerInTypeDecl.getHead() != (object) Globals.FALSE)
			{
				Flowable setter = MUtils.the_sexecuting(UpgradeSymbols.SetIsIntToShortForced, env.lookupVariable(UpgradeSymbols.TypeSymbol));
				Compound setterArgs;
				// The one-element list (TRUE) is built on first use and cached in
				// VbLiteralAtoms.NullCompound11, so later calls share the same object.
				if (VbLiteralAtoms.NullCompound11 != null)
				{
					setterArgs = VbLiteralAtoms.NullCompound11;
				}
				else
				{
					setterArgs = new Compound((Sexp) Globals.TRUE, (Compound) Compound.nil);
					VbLiteralAtoms.NullCompound11 = setterArgs;
				}
				forced = setter.apply(setterArgs, null, globals);
			}
			else
			{
				forced = Globals.TRUE;
			}
			// Forcing the result makes the setter run before TypeSymbol is read and returned.
			forced.forceAllSolutions();
			return env.lookupVariable(UpgradeSymbols.TypeSymbol);
		}

		/// <summary>
		/// Runs the whole declaration in a fixed order, because each variable set here is read by
		/// later steps. The order is BagInfo, RenamedName, ReDeclaringAFunc, IsVarNotDefined,
		/// PrevType, WarningMsg, Ranges, then optional iteration over Ranges. It returns IdxAnalize
		/// applied to ArraySize.
		/// </summary>
		public Flowable ProcessDeclaration(Environment env, Globals globals)
		{
			// BagInfo must be set first. IsArrayNameDotted's branch, GetBagModule, the rename
			// helpers, ComputeRedeclaringFunction and ComputePrevType all read it. Each
			// setVariable result is forced so that the assignment takes effect before the next
			// step looks the variable up.
			env.setVariable(UpgradeSymbols.BagInfo, this.ComputeBagInfo(env, globals)).forceAllSolutions();
			Flowable renamedName = null;
			// RenamedName has three cases. In the first, ArrayName is a DotMarker form and the bag
			// module is a string. In the second, ArrayName is a DotWith form and the With bag
			// module is a string. Otherwise the name goes through RenameIfNecessary. Short-circuit
			// evaluation makes sure GetBagModule runs only for dotted names.
			Flowable isDottedString = this.IsArrayNameDotted(env, globals).getHead() == (object) Globals.FALSE ? (Flowable) Globals.FALSE : env.lookupVariable(UpgradeSymbols.IsString).apply(this.GetBagModule(env, globals).crossCons(Compound.nil), null, globals);
			if (isDottedString.getHead() == (object) Globals.FALSE)
			{
				// Likewise, GetBagModuleForWith runs only when ArrayName is a DotWith form. It
				// throws unless BagInfo holds exactly three elements.
				Flowable isWithString = this.IsArrayNameDotWith(env, globals).getHead() == (object) Globals.FALSE ? (Flowable) Globals.FALSE : env.lookupVariable(UpgradeSymbols.IsString).apply(this.GetBagModuleForWith(env, globals).crossCons(Compound.nil), null, globals);
				if (isWithString.getHead() == (object) Globals.FALSE)
				{
					if (((Sexp) Globals.TRUE).getHead() == (object) Globals.FALSE)
					{
						renamedName = Globals.FALSE;
					}
					else
					{
						// Plain case: sends RenameIfNecessary to the RenamingTable value with the
						// arguments IdMarker(RenamesToName()) and TRUE.
						renamedName = MUtils.the_sexecuting(UpgradeSymbols.RenameIfNecessary, env.lookupVariable(UpgradeSymbols.RenamingTable)).apply(env.lookupVariable(UpgradeSymbols.IdMarker).apply(env.lookupVariable(UpgradeSymbols.RenamesToName).apply((Compound) Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(((Sexp) Globals.TRUE).crossCons(Compound.nil)), null, globals);
					}
				}
				else
				{
					// With case: StringAppend of the single name returned by GetBagRenamedName.
					// That is a NewName from the source map, or OriginalName when none is found.
					renamedName = env.lookupVariable(UpgradeSymbols.StringAppend).apply(this.GetBagRenamedName(env, globals).crossCons(Compound.nil), null, globals);
				}
			}
			else
			{
				// Dotted case: the left side of ArrayName is formatted through FormatExpression's
				// GetExpr, followed by DotAtom and the right part from GetDottedRenamedName. For
				// example, a left side formatting to L and a renamed part R join as L, DotAtom, R.
				renamedName = env.lookupVariable(UpgradeSymbols.StringAppend).apply(MUtils.the_sexecuting(UpgradeSymbols.GetExpr, env.lookupVariable(UpgradeSymbols.FormatExpression)).apply(env.lookupVariable(UpgradeSymbols.GetDotLeftSide).apply(env.lookupVariable(UpgradeSymbols.ArrayName).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals).crossCons(((Sexp) VbLiteralAtoms.DotAtom).crossCons(this.GetDottedRenamedName(env, globals).crossCons(Compound.nil))), null, globals);
			}
			// RenamedName has to exist before ComputeRedeclaringFunction, which compares it with
			// CurrentSubName.
			env.setVariable(UpgradeSymbols.RenamedName, renamedName).forceAllSolutions();
			env.setVariable(UpgradeSymbols.ReDeclaringAFunc, this.ComputeRedeclaringFunction(env, globals)).forceAllSolutions();
			// IsVarNotDefined is called only for its effect; its result is forced and then
			// discarded.
			env.lookupVariable(UpgradeSymbols.IsVarNotDefined).apply((Compound) Compound.nil, null, globals).forceAllSolutions();
			// PrevType is computed after BagInfo because its fallback case flattens BagInfo's
			// second element.
			env.setVariable(UpgradeSymbols.PrevType, this.ComputePrevType(env, globals)).forceAllSolutions();
			// WarningMsg joins RenamedName, OpenParenAtom, the formatted ParamList of the
			// ArraySize elements, CloseParenAtom, and a tail. The tail is the As clause when
			// WithoutType is FALSE, and EmptyString otherwise.
			env.setVariable(UpgradeSymbols.WarningMsg, env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.RenamedName).crossCons(((Sexp) VbLiteralAtoms.OpenParenAtom).crossCons(MUtils.the_sexecuting(UpgradeSymbols.GetExpr, env.lookupVariable(UpgradeSymbols.FormatExpression)).apply(env.lookupVariable(UpgradeSymbols.ParamList).apply(env.lookupVariable(UpgradeSymbols.ArraySize).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(((Sexp) VbLiteralAtoms.CloseParenAtom).crossCons((env.lookupVariable(UpgradeSymbols.WithoutType).getHead() == (object) Globals.FALSE ? this.BuildAsClause(env, globals) : (Flowable) VbLiteralAtoms.EmptyString).crossCons(Compound.nil))))), null, globals)).forceAllSolutions();
			Flowable ranges = null;
			// A non-empty ArraySize gives the flattened PutRanges of its elements. An empty one
			// asks GetArrayDimensions about the name from GetCompleteName.
			if (env.lookupVariable(UpgradeSymbols.IsEmptySegment).apply(env.lookupVariable(UpgradeSymbols.ArraySize).crossCons(Compound.nil), null, globals).getHead() == (object) Globals.FALSE)
			{
				ranges = env.lookupVariable(UpgradeSymbols.SegmentFlatten).apply(env.lookupVariable(UpgradeSymbols.PutRanges).apply(env.lookupVariable(UpgradeSymbols.ArraySize).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
			}
			else
			{
				ranges = env.lookupVariable(UpgradeSymbols.GetArrayDimensions).apply(env.lookupVariable(UpgradeSymbols.GetCompleteName).apply((Compound) Compound.nil, null, globals).crossCons(Compound.nil), null, globals);
			}
			env.setVariable(UpgradeSymbols.Ranges, ranges).forceAllSolutions();
			// iterate is TRUE only when ProcessingTypeDecl is set,
			// ProcessingTypeDeclInitialization is FALSE, and TypeSymbol is not a fixed-length
			// string type. In that case IterN receives the length of Ranges and a new id-2 closure
			// over this env, each of whose calls appends one entry to TypeDeclArraySize. Otherwise
			// TRUE is forced in its place.
			Flowable iterate = null;
			if (env.lookupVariable(UpgradeSymbols.ProcessingTypeDecl).getHead() != (object) Globals.FALSE)
			{
				// notInitializing is the negation of ProcessingTypeDeclInitialization.
				Flowable notInitializing = env.lookupVariable(UpgradeSymbols.ProcessingTypeDeclInitialization).getHead() != (object) Globals.FALSE ? (Flowable) Globals.FALSE : (Flowable) Globals.TRUE;
				if (notInitializing.getHead() != (object) Globals.FALSE)
				{
					iterate = this.IsFixedLengthStringType(env, globals).getHead() != (object) Globals.FALSE ? (Flowable) Globals.FALSE : (Flowable) Globals.TRUE;
				}
				else
				{
					iterate = Globals.FALSE;
				}
			}
			else
			{
				iterate = Globals.FALSE;
			}
			(iterate.getHead() == (object) Globals.FALSE ? (Flowable) Globals.TRUE : env.lookupVariable(UpgradeSymbols.IterN).apply(env.lookupVariable(UpgradeSymbols.SegmentLength).apply(env.lookupVariable(UpgradeSymbols.Ranges).crossCons(Compound.nil), null, globals).crossCons(new DimDeclarationClosure(2, env, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			// crossAppend spreads the ArraySize elements as separate arguments to IdxAnalize. Its
			// result is the value of the whole declaration.
			return env.lookupVariable(UpgradeSymbols.IdxAnalize).apply(env.lookupVariable(UpgradeSymbols.ArraySize).crossAppend(Compound.nil), null, globals);
		}

		/// <summary>
		/// Gives TRUE when TypeSymbol's head passes the VbToFixlenStringType check, and FALSE
		/// otherwise.
		/// </summary>
		public Flowable IsFixedLengthStringType(Environment env, Globals globals)
		{
			Flowable the_answer = null;
			Sexp op = env.lookupVariable(UpgradeSymbols.TypeSymbol).getHead();
			Flowable bindings = null;
			Frame cframe = PairFrame.nil;
			if ((bindings = this.MatchFixedLengthStringType(op, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
			{
				the_answer = Globals.TRUE;
			}
			else
			{
				bindings = PairFrame.nil;
				the_answer = Globals.FALSE;
			} 
			return the_answer;
		}

		/// <summary>
		/// Delegates to AMHelper.isType. It returns the incoming frame unchanged on success and the
		/// empty stream on failure.
		/// </summary>
		public Flowable MatchFixedLengthStringType(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if (!(AMHelper.isType(UpgradeSymbols.VbToFixlenStringType, expr, env, globals)))
			{
				the_answer = KStream.theEmptyStream;
			}
			else
			{
				the_answer = cframe;
			} 
			return the_answer;
		}

		/// <summary>
		/// Accepts exactly one argument and binds it to SymbolI. For example, (5) gives SymbolI=5,
		/// while () and (5 6) give the empty stream.
		/// </summary>
		public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.SymbolI, (Flowable) exp.car));
				the_answer = cframe;
			}
			else
			{
				the_answer = KStream.theEmptyStream;
			} 
			return the_answer;
		}

		/// <summary>
		/// Sets TypeDeclArraySize to Segment applied to its current elements followed by IdKeyword
		/// applied to (EmptyString). Each call therefore makes the segment one entry longer. It
		/// returns the setVariable result.
		/// </summary>
		public Flowable AppendTypeDeclArraySize(Environment env, Globals globals)
		{
			Flowable segment = env.lookupVariable(UpgradeSymbols.Segment);
			Flowable arraySize = env.lookupVariable(UpgradeSymbols.TypeDeclArraySize);
			Flowable idKeyword = env.lookupVariable(UpgradeSymbols.IdKeyword);
			Compound emptyId;
			// The one-element list (EmptyString) is cached in VbLiteralAtoms.NullCompound05 after
			// first use.
			if (VbLiteralAtoms.NullCompound05 != null)
			{
				emptyId = VbLiteralAtoms.NullCompound05;
			}
			else
			{
				emptyId = new Compound((Sexp) VbLiteralAtoms.EmptyString, (Compound) Compound.nil);
				VbLiteralAtoms.NullCompound05 = emptyId;
			}
			return env.setVariable(UpgradeSymbols.TypeDeclArraySize, segment.apply(arraySize.crossAppend(idKeyword.apply(emptyId, null, globals).crossCons(Compound.nil)), null, globals));
		}

		/// <summary>
		/// Builds the text AsKeyword, then NewKeyword or EmptyString, then the type text. TypeStr
		/// is first defined from GetStr on TypeSymbol and is then replaced with UnknownName when
		/// IsString rejects it.
		/// </summary>
		public Flowable BuildAsClause(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(UpgradeSymbols.TypeStr, MUtils.the_sexecuting(UpgradeSymbols.GetStr, env.lookupVariable(UpgradeSymbols.TypeSymbol)).apply((Compound) Compound.nil, null, globals))).forceAllSolutions();

			env.setVariable(UpgradeSymbols.TypeStr, env.lookupVariable(UpgradeSymbols.IsString).apply(env.lookupVariable(UpgradeSymbols.TypeStr).crossCons(Compound.nil), null, globals).getHead() == (object) Globals.FALSE ? (Flowable) VbLiteralAtoms.UnknownName : env.lookupVariable(UpgradeSymbols.TypeStr)).forceAllSolutions();
			Flowable append = env.lookupVariable(UpgradeSymbols.StringAppend);
			StringAtom asKeyword = VbLiteralAtoms.AsKeyword;
			// isNew is TRUE when the IsNew segment is not empty, and only then is NewKeyword
			// inserted.
			Flowable isNew = env.lookupVariable(UpgradeSymbols.IsEmptySegment).apply(env.lookupVariable(UpgradeSymbols.IsNew).crossCons(Compound.nil), null, globals).getHead() != (object) Globals.FALSE ? (Flowable) Globals.FALSE : (Flowable) Globals.TRUE;
			Flowable newKeyword = isNew.getHead() != (object) Globals.FALSE ? (Flowable) VbLiteralAtoms.NewKeyword : (Flowable) VbLiteralAtoms.EmptyString;
			return append.apply(((Sexp) asKeyword).crossCons(newKeyword.crossCons(env.lookupVariable(UpgradeSymbols.TypeStr).crossCons(Compound.nil))), null, globals);
		}

		/// <summary>
		/// If ArrayName is a DotMarker or DotWith form, PrevType is GetOnlyType of ArrayName. Any
		/// other name takes the flattened type of BagInfo's second element.
		/// </summary>
		public Flowable ComputePrevType(Environment env, Globals globals)
		{
			Flowable the_answer = null;
			Sexp op = env.lookupVariable(UpgradeSymbols.ArrayName).getHead();
			Flowable bindings = null;
			Frame cframe = PairFrame.nil;
			// MatchDotWithInterleaved tries DotMarker and DotWith together, and only the first
			// frame is needed here.
			if ((bindings = this.MatchDotWithInterleaved(op, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) bindings.getHead());
				the_answer = env.lookupVariable(UpgradeSymbols.GetOnlyType).apply(env.lookupVariable(UpgradeSymbols.ArrayName).crossCons(Compound.nil), null, globals);
			}
			else
			{
				// Catch-all; the name bound here is not read by GetFlattenBagType.
				if ((bindings = this.BindPrevTypeFallback(op, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) (object) bindings.getHead());
					the_answer = this.GetFlattenBagType(env, globals);
				}
				else
				{
					throw new OutOfTheLanguageException((Flowable) VbLiteralAtoms.MatchCaseFlag);
				} 
			} 
			return the_answer;
		}

		/// <summary>
		/// BagInfo must be a Bag with exactly three elements, and its middle one (SymbolT) is
		/// passed to GetFlattenType. Any other shape throws OutOfTheLanguageException carrying
		/// MatchCaseFlag.
		/// </summary>
		public Flowable GetFlattenBagType(Environment env, Globals globals)
		{
			Flowable the_answer = null;
			Sexp op = env.lookupVariable(UpgradeSymbols.BagInfo).getHead();
			Flowable bindings = null;
			Frame cframe = PairFrame.nil;
			if ((bindings = this.MatchBagTriple(op, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) bindings.getHead());
				the_answer = env.lookupVariable(UpgradeSymbols.GetFlattenType).apply(env.lookupVariable(UpgradeSymbols.SymbolT).crossCons(Compound.nil), null, globals);
			}
			else
			{
				throw new OutOfTheLanguageException((Flowable) VbLiteralAtoms.MatchCaseFlag);
			} 
			return the_answer;
		}

		public Flowable MatchBagTriple(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.Bag)) != null)
			{
				the_answer = this.MatchBagTripleArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				the_answer = KStream.theEmptyStream;
			} 
			return the_answer;
		}

		/// <summary>
		/// Exactly three arguments, bound in order to SymbolM, SymbolT and SymbolF. For example,
		/// (Bag m t f) gives M=m, T=t, F=f; two or four arguments fail.
		/// </summary>
		public Flowable MatchBagTripleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.SymbolM, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.SymbolT, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.SymbolF, (Flowable) exp.car));
				exp = exp.cdr;
				the_answer = cframe;
			}
			else
			{
				the_answer = KStream.theEmptyStream;
			} 
			return the_answer;
		}

		/// <summary>
		/// Catch-all pattern. The value is kept under ElseKeyword, and the caller does not depend
		/// on it.
		/// </summary>
		public Flowable BindPrevTypeFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.ElseKeyword, (Flowable) expr));
			return cframe;
		}

		/// <summary>
		/// Combines two alternatives for one value. DotMarker matches are computed now, while the
		/// DotWith match is deferred in a GenericPromise with label 3 and resumed through call.
		/// interleave merges the two streams, so a match of either form gives a non-empty result.
		/// </summary>
		public Flowable MatchDotWithInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The starting frame is captured so that the deferred branch begins from the same
			// bindings as the immediate one.
			Frame _acframe = cframe;
			Flowable _bindings = null;
			_bindings = this.MatchDotMarker(exp, cframe, env, globals);
			return _bindings.interleave(((Forzable) new GenericPromise(this, 3, new object[]{exp, _acframe, env, globals})));
		}

		/// <summary>
		/// Target of call label 3; it only runs MatchDotWith.
		/// </summary>
		public Flowable MatchDotWithDelayed(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            return this.MatchDotWith(exp, cframe, env, globals);
		}

		/// <summary>
		/// Unwraps a DotWith form; any other head gives the empty stream.
		/// </summary>
		public Flowable MatchDotWith(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotWith)) != null)
			{
				the_answer = this.MatchDotWithArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				the_answer = KStream.theEmptyStream;
			} 
			return the_answer;
		}

		/// <summary>
		/// Any argument list matches, including an empty one.
		/// </summary>
		public Flowable MatchDotWithArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
            return this.BindDotWithRest(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// The whole argument list becomes one SegmentAtom under Rest. For example, (DotWith a b)
		/// gives Rest=segment(a b).
		/// </summary>
		public Flowable BindDotWithRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.Rest, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// Unwraps a DotMarker form; any other head gives the empty stream.
		/// </summary>
		public Flowable MatchDotMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotMarker)) != null)
			{
				the_answer = this.MatchDotMarkerArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				the_answer = KStream.theEmptyStream;
			} 
			return the_answer;
		}

		public Flowable MatchDotMarkerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
            return this.BindDotMarkerDecl(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds the full DotMarker argument list as a segment under Decl, so any arity matches.
		/// </summary>
		public Flowable BindDotMarkerDecl(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.Decl, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// When BagInfo's second element is a FunType form, the result is (Bag isRedim sameName).
		/// isRedim is TRUE for a non-empty IsRedim segment, and sameName is IsEqual of
		/// CurrentSubName and RenamedName. Otherwise the result is (Bag FALSE FALSE).
		/// ResolveDeclaredType counts a redeclaration only when the second element is TRUE.
		/// </summary>
		public Flowable ComputeRedeclaringFunction(Environment env, Globals globals)
		{
			Flowable the_answer = null;
			// GetBagSymbol throws unless BagInfo is a Bag with at least two elements.
			Sexp op = this.GetBagSymbol(env, globals).getHead();
			Flowable bindings = null;
			Frame cframe = PairFrame.nil;
			if ((bindings = this.MatchFunType(op, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) bindings.getHead());
				Flowable bag = env.lookupVariable(UpgradeSymbols.Bag);
				Flowable isRedim = env.lookupVariable(UpgradeSymbols.IsEmptySegment).apply(env.lookupVariable(UpgradeSymbols.IsRedim).crossCons(Compound.nil), null, globals).getHead() != (object) Globals.FALSE ? (Flowable) Globals.FALSE : (Flowable) Globals.TRUE;
				the_answer = bag.apply(isRedim.crossCons(env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(UpgradeSymbols.CurrentSubName).crossCons(env.lookupVariable(UpgradeSymbols.RenamedName).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				// The empty frame is adjoined so that the Bag lookup runs in a fresh scope, just
				// as in the matched branch.
				bindings = PairFrame.nil;
				env = env.adjoin((Frame) (object) bindings.getHead());
				Flowable bag = env.lookupVariable(UpgradeSymbols.Bag);
				Compound noMatch;
				// The two-element list (FALSE FALSE) is cached in VbLiteralAtoms.NullCompound02
				// after first use.
				if (VbLiteralAtoms.NullCompound02 != null)
				{
					noMatch = VbLiteralAtoms.NullCompound02;
				}
				else
				{
					noMatch = new Compound((Sexp) Globals.FALSE, new Compound((Sexp) Globals.FALSE, (Compound) Compound.nil));
					VbLiteralAtoms.NullCompound02 = noMatch;
				}
				the_answer = bag.apply(noMatch, null, globals);
			} 
			return the_answer;
		}

		/// <summary>
		/// Unwraps a FunType form; any other head gives the empty stream.
		/// </summary>
		public Flowable MatchFunType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.FunType)) != null)
			{
				the_answer = this.MatchFunTypeArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				the_answer = KStream.theEmptyStream;
			} 
			return the_answer;
		}

		/// <summary>
		/// Needs at least one argument: the first becomes SymbolT and the rest becomes the Rest
		/// segment. For example, (FunType t a b) gives T=t and Rest=segment(a b), while (FunType)
		/// fails.
		/// </summary>
		public Flowable MatchFunTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.SymbolT, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			} 
			return this.BindFunTypeRest(exp, exp, cframe, env, globals);
		}

		public Flowable BindFunTypeRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.Rest, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// Returns BagInfo's second element. BagInfo must be a Bag with at least two elements;
		/// otherwise OutOfTheLanguageException is thrown.
		/// </summary>
		public Flowable GetBagSymbol(Environment env, Globals globals)
		{
			Flowable the_answer = null;
			Sexp op = env.lookupVariable(UpgradeSymbols.BagInfo).getHead();
			Flowable bindings = null;
			Frame cframe = PairFrame.nil;
			if ((bindings = this.MatchBagPair(op, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) bindings.getHead());
				the_answer = env.lookupVariable(UpgradeSymbols.SymbolT);
			}
			else
			{
				throw new OutOfTheLanguageException((Flowable) VbLiteralAtoms.MatchCaseFlag);
			} 
			return the_answer;
		}

		public Flowable MatchBagPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.Bag)) != null)
			{
				the_answer = this.MatchBagPairArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				the_answer = KStream.theEmptyStream;
			} 
			return the_answer;
		}

		/// <summary>
		/// Binds the first two arguments to SymbolM and SymbolT and any remainder to Rest. For
		/// example, (Bag m t x y) gives M=m, T=t, Rest=segment(x y); fewer than two arguments fail.
		/// </summary>
		public Flowable MatchBagPairArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.SymbolM, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			} 
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.SymbolT, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			} 
			return this.BindBagPairRest(exp, exp, cframe, env, globals);
		}

		public Flowable BindBagPairRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.Rest, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// Gives TRUE when the head of ArrayName is a DotMarker form with any arguments, and FALSE
		/// otherwise.
		/// </summary>
		public Flowable IsArrayNameDotted(Environment env, Globals globals)
		{
			Flowable the_answer = null;
			Sexp op = env.lookupVariable(UpgradeSymbols.ArrayName).getHead();
			Flowable bindings = null;
			Frame cframe = PairFrame.nil;
			if ((bindings = this.MatchArrayDotMarker(op, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				the_answer = Globals.TRUE;
			}
			else
			{
				bindings = PairFrame.nil;
				the_answer = Globals.FALSE;
			} 
			return the_answer;
		}

		/// <summary>
		/// Unwraps a DotMarker form; any other head gives the empty stream.
		/// </summary>
		public Flowable MatchArrayDotMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotMarker)) != null)
			{
				the_answer = this.MatchArrayDotMarkerArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				the_answer = KStream.theEmptyStream;
			} 
			return the_answer;
		}

		public Flowable MatchArrayDotMarkerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
            return this.BindArrayDotMarkerRest(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Any DotMarker argument list matches, bound whole under Rest.
		/// </summary>
		public Flowable BindArrayDotMarkerRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.Rest, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// Returns BagInfo's first element and needs exactly three elements; any other shape
		/// throws. ProcessDeclaration calls it only for dotted names.
		/// </summary>
		public Flowable GetBagModule(Environment env, Globals globals)
		{
			Flowable the_answer = null;
			Sexp op = env.lookupVariable(UpgradeSymbols.BagInfo).getHead();
			Flowable bindings = null;
			Frame cframe = PairFrame.nil;
			if ((bindings = this.MatchBagForModule(op, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) bindings.getHead());
				the_answer = env.lookupVariable(UpgradeSymbols.SymbolM);
			}
			else
			{
				throw new OutOfTheLanguageException((Flowable) VbLiteralAtoms.MatchCaseFlag);
			} 
			return the_answer;
		}

		/// <summary>
		/// Unwraps a Bag form; any other head gives the empty stream.
		/// </summary>
		public Flowable MatchBagForModule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.Bag)) != null)
			{
				the_answer = this.MatchBagForModuleArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				the_answer = KStream.theEmptyStream;
			} 
			return the_answer;
		}

		/// <summary>
		/// Exactly three arguments, bound in order to SymbolM, SymbolT and SymbolF.
		/// </summary>
		public Flowable MatchBagForModuleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.SymbolM, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.SymbolT, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.SymbolF, (Flowable) exp.car));
				exp = exp.cdr;
				the_answer = cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			} 
			return the_answer;
		}

		/// <summary>
		/// Looks up a new name for a dotted declaration. GetMapAllSources is applied to the joined
		/// string BagModule, DotAtom, OriginalName, and the value it returns is applied to
		/// IdMarker(OriginalName). A result headed by an IdKeyword form with one argument yields
		/// that argument; any other result keeps OriginalName.
		/// </summary>
		public Flowable GetDottedRenamedName(Environment env, Globals globals)
		{
			Flowable the_answer = null;
			Sexp op = env.lookupVariable(UpgradeSymbols.GetMapAllSources).apply(env.lookupVariable(UpgradeSymbols.StringAppend).apply(this.GetBagModuleForDot(env, globals).crossCons(((Sexp) VbLiteralAtoms.DotAtom).crossCons(env.lookupVariable(UpgradeSymbols.OriginalName).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).apply(env.lookupVariable(UpgradeSymbols.IdMarker).apply(env.lookupVariable(UpgradeSymbols.OriginalName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead();
			Flowable bindings = null;
			Frame cframe = PairFrame.nil;
			if ((bindings = this.MatchDotRenamedId(op, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) bindings.getHead());
				the_answer = env.lookupVariable(UpgradeSymbols.NewName);
			}
			else
			{
				// Catch-all: no rename was found, so OriginalName is kept.
				if ((bindings = this.BindDotRenameFallback(op, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) (object) bindings.getHead());
					the_answer = env.lookupVariable(UpgradeSymbols.OriginalName);
				}
				else
				{
					throw new OutOfTheLanguageException((Flowable) VbLiteralAtoms.MatchCaseFlag);
				} 
			} 
			return the_answer;
		}

		/// <summary>
		/// Catch-all pattern used by GetDottedRenamedName; it binds expr under ElseKeyword.
		/// </summary>
		public Flowable BindDotRenameFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.ElseKeyword, (Flowable) expr));
			return cframe;
		}

		/// <summary>
		/// Unwraps an IdKeyword form; any other head gives the empty stream.
		/// </summary>
		public Flowable MatchDotRenamedId(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.IdKeyword)) != null)
			{
				the_answer = this.MatchDotRenamedIdArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				the_answer = KStream.theEmptyStream;
			} 
			return the_answer;
		}

		/// <summary>
		/// Exactly one argument, bound to NewName. For example, (IdKeyword n) gives NewName=n.
		/// </summary>
		public Flowable MatchDotRenamedIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.NewName, (Flowable) exp.car));
				the_answer = cframe;
			}
			else
			{
				the_answer = KStream.theEmptyStream;
			} 
			return the_answer;
		}

		/// <summary>
		/// Returns BagInfo's first element. Unlike GetBagModule it accepts any Bag with at least
		/// two elements.
		/// </summary>
		public Flowable GetBagModuleForDot(Environment env, Globals globals)
		{
			Flowable the_answer = null;
			Sexp op = env.lookupVariable(UpgradeSymbols.BagInfo).getHead();
			Flowable bindings = null;
			Frame cframe = PairFrame.nil;
			if ((bindings = this.MatchBagForDot(op, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) bindings.getHead());
				the_answer = env.lookupVariable(UpgradeSymbols.SymbolM);
			}
			else
			{
				throw new OutOfTheLanguageException((Flowable) VbLiteralAtoms.MatchCaseFlag);
			} 
			return the_answer;
		}

		public Flowable MatchBagForDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.Bag)) != null)
			{
				the_answer = this.MatchBagForDotArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				the_answer = KStream.theEmptyStream;
			} 
			return the_answer;
		}

		/// <summary>
		/// Binds the first two arguments to SymbolM and SymbolT and any remainder to the Symbol1
		/// segment. Fewer than two arguments fail.
		/// </summary>
		public Flowable MatchBagForDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.SymbolM, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			} 
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.SymbolT, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			} 
			return this.BindBagForDotRest(exp, exp, cframe, env, globals);
		}

		public Flowable BindBagForDotRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.Symbol1, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// Gives TRUE when the head of ArrayName is a DotWith form with any arguments, and FALSE
		/// otherwise.
		/// </summary>
		public Flowable IsArrayNameDotWith(Environment env, Globals globals)
		{
			Flowable the_answer = null;
			Sexp op = env.lookupVariable(UpgradeSymbols.ArrayName).getHead();
			Flowable bindings = null;
			Frame cframe = PairFrame.nil;
			if ((bindings = this.MatchArrayDotWith(op, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				the_answer = Globals.TRUE;
			}
			else
			{
				bindings = PairFrame.nil;
				the_answer = Globals.FALSE;
			} 
			return the_answer;
		}

		/// <summary>
		/// Unwraps a DotWith form; any other head gives the empty stream.
		/// </summary>
		public Flowable MatchArrayDotWith(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotWith)) != null)
			{
				the_answer = this.MatchArrayDotWithArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				the_answer = KStream.theEmptyStream;
			} 
			return the_answer;
		}

		public Flowable MatchArrayDotWithArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
            return this.BindArrayDotWithRest(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Any DotWith argument list matches, bound whole under Rest.
		/// </summary>
		public Flowable BindArrayDotWithRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.Rest, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// Returns BagInfo's first element and needs exactly three elements; any other shape
		/// throws.
		/// </summary>
		public Flowable GetBagModuleForWith(Environment env, Globals globals)
		{
			Flowable the_answer = null;
			Sexp op = env.lookupVariable(UpgradeSymbols.BagInfo).getHead();
			Flowable bindings = null;
			Frame cframe = PairFrame.nil;
			if ((bindings = this.MatchBagForWith(op, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) bindings.getHead());
				the_answer = env.lookupVariable(UpgradeSymbols.SymbolM);
			}
			else
			{
				throw new OutOfTheLanguageException((Flowable) VbLiteralAtoms.MatchCaseFlag);
			} 
			return the_answer;
		}

		public Flowable MatchBagForWith(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.Bag)) != null)
			{
				the_answer = this.MatchBagForWithArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				the_answer = KStream.theEmptyStream;
			} 
			return the_answer;
		}

		/// <summary>
		/// Exactly three arguments, bound in order to SymbolM, SymbolT and SymbolF.
		/// </summary>
		public Flowable MatchBagForWithArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.SymbolM, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.SymbolT, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.SymbolF, (Flowable) exp.car));
				exp = exp.cdr;
				the_answer = cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			} 
			return the_answer;
		}

		/// <summary>
		/// Same lookup as GetDottedRenamedName, but the module comes from GetBagModuleForRename. It
		/// returns the IdKeyword argument when one is found and OriginalName otherwise.
		/// </summary>
		public Flowable GetBagRenamedName(Environment env, Globals globals)
		{
			Flowable the_answer = null;
			Sexp op = env.lookupVariable(UpgradeSymbols.GetMapAllSources).apply(env.lookupVariable(UpgradeSymbols.StringAppend).apply(this.GetBagModuleForRename(env, globals).crossCons(((Sexp) VbLiteralAtoms.DotAtom).crossCons(env.lookupVariable(UpgradeSymbols.OriginalName).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).apply(env.lookupVariable(UpgradeSymbols.IdMarker).apply(env.lookupVariable(UpgradeSymbols.OriginalName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead();
			Flowable bindings = null;
			Frame cframe = PairFrame.nil;
			if ((bindings = this.MatchBagRenamedId(op, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) bindings.getHead());
				the_answer = env.lookupVariable(UpgradeSymbols.NewName);
			}
			else
			{
				if ((bindings = this.BindBagRenameFallback(op, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) (object) bindings.getHead());
					the_answer = env.lookupVariable(UpgradeSymbols.OriginalName);
				}
				else
				{
					throw new OutOfTheLanguageException((Flowable) VbLiteralAtoms.MatchCaseFlag);
				} 
			} 
			return the_answer;
		}

		/// <summary>
		/// Catch-all pattern used by GetBagRenamedName; it binds expr under ElseKeyword.
		/// </summary>
		public Flowable BindBagRenameFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.ElseKeyword, (Flowable) expr));
			return cframe;
		}

		public Flowable MatchBagRenamedId(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.IdKeyword)) != null)
			{
				the_answer = this.MatchBagRenamedIdArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				the_answer = KStream.theEmptyStream;
			} 
			return the_answer;
		}

		/// <summary>
		/// Exactly one argument, bound to NewName.
		/// </summary>
		public Flowable MatchBagRenamedIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.NewName, (Flowable) exp.car));
				the_answer = cframe;
			}
			else
			{
				the_answer = KStream.theEmptyStream;
			} 
			return the_answer;
		}

		/// <summary>
		/// Returns BagInfo's first element for any Bag with at least two elements; other shapes
		/// throw.
		/// </summary>
		public Flowable GetBagModuleForRename(Environment env, Globals globals)
		{
			Flowable the_answer = null;
			Sexp op = env.lookupVariable(UpgradeSymbols.BagInfo).getHead();
			Flowable bindings = null;
			Frame cframe = PairFrame.nil;
			if ((bindings = this.MatchBagForRename(op, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) bindings.getHead());
				the_answer = env.lookupVariable(UpgradeSymbols.SymbolM);
			}
			else
			{
				throw new OutOfTheLanguageException((Flowable) VbLiteralAtoms.MatchCaseFlag);
			} 
			return the_answer;
		}

		public Flowable MatchBagForRename(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.Bag)) != null)
			{
				the_answer = this.MatchBagForRenameArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				the_answer = KStream.theEmptyStream;
			} 
			return the_answer;
		}

		/// <summary>
		/// Binds SymbolM and SymbolT from the first two arguments and the remainder to Symbol1.
		/// Fewer than two arguments fail.
		/// </summary>
		public Flowable MatchBagForRenameArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.SymbolM, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			} 
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.SymbolT, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			} 
			return this.BindBagForRenameRest(exp, exp, cframe, env, globals);
		}

		public Flowable BindBagForRenameRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.Symbol1, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// Three cases on ArrayName, tried in order: a DotMarker form goes to ComputeDottedBagInfo,
		/// a DotWith form goes to ComputeWithBagInfo, and anything else goes to
		/// ComputeLocalBagInfo. ProcessDeclaration stores the result as BagInfo.
		/// </summary>
		public Flowable ComputeBagInfo(Environment env, Globals globals)
		{
			Flowable the_answer = null;
			Sexp op = env.lookupVariable(UpgradeSymbols.ArrayName).getHead();
			Flowable bindings = null;
			Frame cframe = PairFrame.nil;
			if ((bindings = this.MatchBagDotMarker(op, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) bindings.getHead());
				the_answer = this.ComputeDottedBagInfo(env, globals);
			}
			else
			{
				if ((bindings = this.MatchBagDotWith(op, cframe, env, globals)) != (object) KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) (object) bindings.getHead());
					the_answer = this.ComputeWithBagInfo(env, globals);
				}
				else
				{
					if ((bindings = this.BindBagInfoFallback(op, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
					{
						env = env.adjoin((Frame) (object) bindings.getHead());
						the_answer = this.ComputeLocalBagInfo(env, globals);
					}
					else
					{
						throw new OutOfTheLanguageException((Flowable) VbLiteralAtoms.MatchCaseFlag);
					} 
				} 
			} 
			return the_answer;
		}

		/// <summary>
		/// Asks GetIdInfo about (OriginalName FALSE). For a Bag whose first element is (ShiftLocal)
		/// and which has at least one more element, it returns (Bag CurrentModuleName T rest...);
		/// for example, (Bag (ShiftLocal) t f) becomes (Bag CurrentModuleName t f). Nil gives (Bag
		/// MinusOneValue TypeSymbol FALSE), and any other value is returned unchanged.
		/// </summary>
		public Flowable ComputeLocalBagInfo(Environment env, Globals globals)
		{
			Flowable the_answer = null;
			Sexp op = env.lookupVariable(UpgradeSymbols.GetIdInfo).apply(env.lookupVariable(UpgradeSymbols.OriginalName).crossCons(((Sexp) Globals.FALSE).crossCons(Compound.nil)), null, globals).getHead();
			Flowable bindings = null;
			Frame cframe = PairFrame.nil;
			if ((bindings = this.MatchLocalBag(op, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) bindings.getHead());
				the_answer = env.lookupVariable(UpgradeSymbols.Bag).apply(env.lookupVariable(UpgradeSymbols.CurrentModuleName).crossCons(env.lookupVariable(UpgradeSymbols.SymbolT).crossCons(env.lookupVariable(UpgradeSymbols.Rest).crossAppend(Compound.nil))), null, globals);
			}
			else
			{
				if ((bindings = this.MatchNil(op, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) (object) bindings.getHead());
					the_answer = env.lookupVariable(UpgradeSymbols.Bag).apply(((Sexp) VbLiteralAtoms.MinusOneValue).crossCons(env.lookupVariable(UpgradeSymbols.TypeSymbol).crossCons(((Sexp) Globals.FALSE).crossCons(Compound.nil))), null, globals);
				}
				else
				{
					// Catch-all branch: the GetIdInfo result, bound under ElseKeyword, is returned
					// as it is.
					if ((bindings = this.BindLocalFallback(op, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
					{
						env = env.adjoin((Frame) (object) bindings.getHead());
						the_answer = env.lookupVariable(UpgradeSymbols.ElseKeyword);
					}
					else
					{
						throw new OutOfTheLanguageException((Flowable) VbLiteralAtoms.MatchCaseFlag);
					} 
				} 
			} 
			return the_answer;
		}

		public Flowable BindLocalFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.ElseKeyword, (Flowable) expr));
			return cframe;
		}

		/// <summary>
		/// Matches only when expr is the Compound.nil object itself, compared by reference.
		/// </summary>
		public Flowable MatchNil(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if (!(expr == Compound.nil))
			{
				the_answer = KStream.theEmptyStream;
			} 
			else
			{
				the_answer = cframe;
			} 
			return the_answer;
		}

		/// <summary>
		/// Unwraps a Bag form; any other head gives the empty stream.
		/// </summary>
		public Flowable MatchLocalBag(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.Bag)) != null)
			{
				the_answer = this.MatchLocalBagArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				the_answer = KStream.theEmptyStream;
			} 
			return the_answer;
		}

		/// <summary>
		/// The first element must be a ShiftLocal form with no arguments. Each frame from that
		/// match goes through flatmap with call label 2, which binds the next element to SymbolT
		/// and the remainder to Rest. An empty list or a non-matching first element gives the empty
		/// stream.
		/// </summary>
		public Flowable MatchLocalBagArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if (!(exp == Compound.nil))
			{
				the_answer = this.MatchShiftLocal(exp.car, cframe, env, globals).flatmap(((InternalFunction) new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals})));
			}
			else
			{
				the_answer = KStream.theEmptyStream;
			} 
			return the_answer;
		}

		/// <summary>
		/// Fails when nothing follows the ShiftLocal element. Otherwise it binds SymbolT and passes
		/// the rest to BindLocalBagRest.
		/// </summary>
		public Flowable MatchLocalBagTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.SymbolT, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			} 
			return this.BindLocalBagRest(exp, exp, cframe, env, globals);
		}

		public Flowable BindLocalBagRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.Rest, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// Unwraps a ShiftLocal form; any other head gives the empty stream.
		/// </summary>
		public Flowable MatchShiftLocal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.ShiftLocal)) != null)
			{
				the_answer = this.MatchShiftLocalArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				the_answer = KStream.theEmptyStream;
			} 
			return the_answer;
		}

		/// <summary>
		/// Matches only an empty argument list, so only (ShiftLocal) itself qualifies.
		/// </summary>
		public Flowable MatchShiftLocalArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if (exp == Compound.nil)
			{
				the_answer = cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			} 
			return the_answer;
		}

		public Flowable BindBagInfoFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.ElseKeyword, (Flowable) expr));
			return cframe;
		}

		/// <summary>
		/// LeftSideType is defined as GetType on SymbolTableMap for the first element of the With
		/// expression stack. The module is GetCompleteName of that type when it is a TypeMarker
		/// form, and ShiftLocal called with no arguments otherwise. The result is (Bag module type
		/// FALSE), where type is GetType of CompleteNameToDot of ArrayName's string.
		/// </summary>
		public Flowable ComputeWithBagInfo(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(UpgradeSymbols.LeftSideType, MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(env.lookupVariable(UpgradeSymbols.GetFirstElementFromWithExpressionStack).apply((Compound) Compound.nil, null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			Flowable module = this.IsWithLeftSideTyped(env, globals).getHead() == (object) Globals.FALSE ? env.lookupVariable(UpgradeSymbols.ShiftLocal).apply((Compound) Compound.nil, null, globals) : MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(env.lookupVariable(UpgradeSymbols.LeftSideType).crossCons(Compound.nil), null, globals);
			return env.lookupVariable(UpgradeSymbols.Bag).apply(module.crossCons(MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(MUtils.the_sexecuting(UpgradeSymbols.CompleteNameToDot, env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(MUtils.the_sexecuting(UpgradeSymbols.GetStr, env.lookupVariable(UpgradeSymbols.ArrayName)).apply((Compound) Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(((Sexp) Globals.FALSE).crossCons(Compound.nil))), null, globals);
		}

		/// <summary>
		/// Gives TRUE when LeftSideType's head is a TypeMarker form with any arguments. The caller
		/// defines LeftSideType just before calling this.
		/// </summary>
		public Flowable IsWithLeftSideTyped(Environment env, Globals globals)
		{
			Flowable the_answer = null;
			Sexp op = env.lookupVariable(UpgradeSymbols.LeftSideType).getHead();
			Flowable bindings = null;
			Frame cframe = PairFrame.nil;
			if ((bindings = this.MatchWithTypeMarker(op, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				the_answer = Globals.TRUE;
			}
			else
			{
				bindings = PairFrame.nil;
				the_answer = Globals.FALSE;
			} 
			return the_answer;
		}

		/// <summary>
		/// Unwraps a TypeMarker form; any other head gives the empty stream.
		/// </summary>
		public Flowable MatchWithTypeMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.TypeMarker)) != null)
			{
				the_answer = this.MatchWithTypeMarkerArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				the_answer = KStream.theEmptyStream;
			} 
			return the_answer;
		}

		public Flowable MatchWithTypeMarkerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
            return this.BindWithTypeMarkerRest(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Any TypeMarker argument list matches, bound whole under Symbol1.
		/// </summary>
		public Flowable BindWithTypeMarkerRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.Symbol1, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// Unwraps a DotWith form for ComputeBagInfo; any other head gives the empty stream.
		/// </summary>
		public Flowable MatchBagDotWith(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotWith)) != null)
			{
				the_answer = this.MatchBagDotWithArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				the_answer = KStream.theEmptyStream;
			} 
			return the_answer;
		}

		public Flowable MatchBagDotWithArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
            return this.BindBagDotWithRest(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Any DotWith argument list matches, bound whole under Rest.
		/// </summary>
		public Flowable BindBagDotWithRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.Rest, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// Like ComputeWithBagInfo, except that LeftSideType is GetType of the left side of
		/// ArrayName. The result is (Bag module GetType(ArrayName) FALSE).
		/// </summary>
		public Flowable ComputeDottedBagInfo(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(UpgradeSymbols.LeftSideType, MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(env.lookupVariable(UpgradeSymbols.GetDotLeftSide).apply(env.lookupVariable(UpgradeSymbols.ArrayName).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
			Flowable module = this.IsDotLeftSideTyped(env, globals).getHead() == (object) Globals.FALSE ? env.lookupVariable(UpgradeSymbols.ShiftLocal).apply((Compound) Compound.nil, null, globals) : MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(env.lookupVariable(UpgradeSymbols.LeftSideType).crossCons(Compound.nil), null, globals);
			return env.lookupVariable(UpgradeSymbols.Bag).apply(module.crossCons(MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(env.lookupVariable(UpgradeSymbols.ArrayName).crossCons(Compound.nil), null, globals).crossCons(((Sexp) Globals.FALSE).crossCons(Compound.nil))), null, globals);
		}

		/// <summary>
		/// Gives TRUE when LeftSideType's head is a TypeMarker form, and FALSE otherwise.
		/// </summary>
		public Flowable IsDotLeftSideTyped(Environment env, Globals globals)
		{
			Flowable the_answer = null;
			Sexp op = env.lookupVariable(UpgradeSymbols.LeftSideType).getHead();
			Flowable bindings = null;
			Frame cframe = PairFrame.nil;
			if ((bindings = this.MatchDotTypeMarker(op, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				the_answer = Globals.TRUE;
			}
			else
			{
				bindings = PairFrame.nil;
				the_answer = Globals.FALSE;
			} 
			return the_answer;
		}

		/// <summary>
		/// Unwraps a TypeMarker form; any other head gives the empty stream.
		/// </summary>
		public Flowable MatchDotTypeMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.TypeMarker)) != null)
			{
				the_answer = this.MatchDotTypeMarkerArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				the_answer = KStream.theEmptyStream;
			} 
			return the_answer;
		}

		public Flowable MatchDotTypeMarkerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
            return this.BindDotTypeMarkerRest(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Any TypeMarker argument list matches, bound whole under Symbol1.
		/// </summary>
		public Flowable BindDotTypeMarkerRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.Symbol1, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// Unwraps a DotMarker form for ComputeBagInfo. It is tried before DotWith there, so a
		/// DotMarker name always takes the dotted path.
		/// </summary>
		public Flowable MatchBagDotMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotMarker)) != null)
			{
				the_answer = this.MatchBagDotMarkerArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				the_answer = KStream.theEmptyStream;
			} 
			return the_answer;
		}

		public Flowable MatchBagDotMarkerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
            return this.BindBagDotMarkerRest(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Any DotMarker argument list matches, bound whole under Rest.
		/// </summary>
		public Flowable BindBagDotMarkerRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.Rest, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// Needs at least two arguments, bound to IsZero and Elem, with any remainder going to
		/// Rest. For example, (FALSE e1 e2) gives IsZero=FALSE, Elem=e1, Rest=segment(e2).
		/// </summary>
		public Flowable MatchLowerBoundArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.IsZero, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			} 
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.Elem, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			} 
			return this.BindLowerBoundRest(exp, exp, cframe, env, globals);
		}

		public Flowable BindLowerBoundRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.Rest, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// StringAppend of the formatted bound for Elem and GetLowerBounds applied to IsZero
		/// followed by the Rest elements. So this call handles the first element and GetLowerBounds
		/// handles the remainder.
		/// </summary>
		public Flowable BuildLowerBounds(Environment env, Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.StringAppend).apply(this.FormatLowerBound(env, globals).crossCons(env.lookupVariable(UpgradeSymbols.GetLowerBounds).apply(env.lookupVariable(UpgradeSymbols.IsZero).crossCons(env.lookupVariable(UpgradeSymbols.Rest).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// When Elem is a range (a ToMarker with two arguments, or a ParenMarker wrapping one), the
		/// bound is Ini; otherwise it is OptionsBase. In both cases ZeroValue replaces it when
		/// IsZero is not FALSE, and CommaAtom is appended when Rest is non-empty. For example,
		/// Elem=(ToMarker 1 10) with IsZero FALSE and a non-empty Rest gives GetExpr(1) followed by
		/// CommaAtom.
		/// </summary>
		public Flowable FormatLowerBound(Environment env, Globals globals)
		{
			Flowable the_answer = null;
			Sexp op = env.lookupVariable(UpgradeSymbols.Elem).getHead();
			Flowable bindings = null;
			Frame cframe = PairFrame.nil;
			Flowable hasRest = null;
			if ((bindings = this.MatchRangeInterleaved(op, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) bindings.getHead());
				// hasRest is the negation of IsEmptySegment on Rest; it decides whether a trailing
				// comma is added.
				hasRest = env.lookupVariable(UpgradeSymbols.IsEmptySegment).apply(env.lookupVariable(UpgradeSymbols.Rest).crossCons(Compound.nil), null, globals).getHead() != (object) Globals.FALSE ? (Flowable) Globals.FALSE : (Flowable) Globals.TRUE;
				if (hasRest.getHead() == (object) Globals.FALSE)
				{
					the_answer = MUtils.the_sexecuting(UpgradeSymbols.GetExpr, env.lookupVariable(UpgradeSymbols.FormatExpression)).apply((env.lookupVariable(UpgradeSymbols.IsZero).getHead() == (object) Globals.FALSE ? env.lookupVariable(UpgradeSymbols.Ini) : (Flowable) VbLiteralAtoms.ZeroValue).crossCons(Compound.nil), null, globals);
				}
				else
				{
					the_answer = env.lookupVariable(UpgradeSymbols.StringAppend).apply(MUtils.the_sexecuting(UpgradeSymbols.GetExpr, env.lookupVariable(UpgradeSymbols.FormatExpression)).apply((env.lookupVariable(UpgradeSymbols.IsZero).getHead() == (object) Globals.FALSE ? env.lookupVariable(UpgradeSymbols.Ini) : (Flowable) VbLiteralAtoms.ZeroValue).crossCons(Compound.nil), null, globals).crossCons(((Sexp) VbLiteralAtoms.CommaAtom).crossCons(Compound.nil)), null, globals);
				} 
			}
			else
			{
				// Catch-all for an Elem that is not a range, which uses OptionsBase in place of
				// Ini.
				if ((bindings = this.BindLowerBoundFallback(op, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) (object) bindings.getHead());
					hasRest = env.lookupVariable(UpgradeSymbols.IsEmptySegment).apply(env.lookupVariable(UpgradeSymbols.Rest).crossCons(Compound.nil), null, globals).getHead() != (object) Globals.FALSE ? (Flowable) Globals.FALSE : (Flowable) Globals.TRUE;
					if (hasRest.getHead() == (object) Globals.FALSE)
					{
						the_answer = MUtils.the_sexecuting(UpgradeSymbols.GetExpr, env.lookupVariable(UpgradeSymbols.FormatExpression)).apply((env.lookupVariable(UpgradeSymbols.IsZero).getHead() == (object) Globals.FALSE ? env.lookupVariable(UpgradeSymbols.OptionsBase) : (Flowable) VbLiteralAtoms.ZeroValue).crossCons(Compound.nil), null, globals);
					}
					else
					{
						the_answer = env.lookupVariable(UpgradeSymbols.StringAppend).apply(MUtils.the_sexecuting(UpgradeSymbols.GetExpr, env.lookupVariable(UpgradeSymbols.FormatExpression)).apply((env.lookupVariable(UpgradeSymbols.IsZero).getHead() == (object) Globals.FALSE ? env.lookupVariable(UpgradeSymbols.OptionsBase) : (Flowable) VbLiteralAtoms.ZeroValue).crossCons(Compound.nil), null, globals).crossCons(((Sexp) VbLiteralAtoms.CommaAtom).crossCons(Compound.nil)), null, globals);
					} 
				}
				else
				{
					// Not reached through this path, because BindLowerBoundFallback matches any
					// value.
					throw new OutOfTheLanguageException((Flowable) VbLiteralAtoms.MatchCaseFlag);
				} 
			} 
			return the_answer;
		}

		/// <summary>
		/// Catch-all pattern used by FormatLowerBound; it binds Elem's value under ElseKeyword.
		/// </summary>
		public Flowable BindLowerBoundFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.ElseKeyword, (Flowable) expr));
			return cframe;
		}

		/// <summary>
		/// The ToMarker matches are computed now, while the ParenMarker form is deferred in a
		/// GenericPromise with label 0 and resumed through call. interleave merges the two streams.
		/// </summary>
		public Flowable MatchRangeInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame _acframe = cframe;
			Flowable _bindings = null;
			_bindings = this.MatchRangeTo(exp, cframe, env, globals);
			return _bindings.interleave(((Forzable) new GenericPromise(this, 0, new object[]{exp, _acframe, env, globals})));
		}

		/// <summary>
		/// Target of call label 0; it only runs MatchParenRange.
		/// </summary>
		public Flowable MatchParenRangeDelayed(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchParenRange(exp, cframe, env, globals);
		}

		/// <summary>
		/// Unwraps a ParenMarker form; any other head gives the empty stream.
		/// </summary>
		public Flowable MatchParenRange(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.ParenMarker)) != null)
			{
				the_answer = this.MatchParenRangeArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				the_answer = KStream.theEmptyStream;
			} 
			return the_answer;
		}

		/// <summary>
		/// Exactly one argument, which must itself be a ToMarker form. For example, (ParenMarker
		/// (ToMarker 1 10)) binds Ini=1 and End=10.
		/// </summary>
		public Flowable MatchParenRangeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				the_answer = this.MatchParenTo(exp.car, cframe, env, globals);
			}
			else
			{
				the_answer = KStream.theEmptyStream;
			} 
			return the_answer;
		}

		public Flowable MatchParenTo(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.ToMarker)) != null)
			{
				the_answer = this.MatchParenToArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				the_answer = KStream.theEmptyStream;
			} 
			return the_answer;
		}

		/// <summary>
		/// Exactly two arguments, bound to Ini and End; any other count fails.
		/// </summary>
		public Flowable MatchParenToArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.Ini, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.End, (Flowable) exp.car));
				exp = exp.cdr;
				the_answer = cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			} 
			return the_answer;
		}

		/// <summary>
		/// Unwraps a ToMarker form at the top level; any other head gives the empty stream.
		/// </summary>
		public Flowable MatchRangeTo(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.ToMarker)) != null)
			{
				the_answer = this.MatchRangeToArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				the_answer = KStream.theEmptyStream;
			} 
			return the_answer;
		}

		/// <summary>
		/// Exactly two arguments, bound to Ini and End. For example, (ToMarker 0 5) gives Ini=0 and
		/// End=5, and three arguments fail.
		/// </summary>
		public Flowable MatchRangeToArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable the_answer = null;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.Ini, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding((SymbolAtom) UpgradeSymbols.End, (Flowable) exp.car));
				exp = exp.cdr;
				the_answer = cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			} 
			return the_answer;
		}

	}

}
