/*
 * Pattern-matching and rewrite steps for a rule engine that upgrades declarations. Matchers walk
 * an s-expression and return either a frame of variable bindings or the empty stream when nothing
 * matches. Rewrite methods adjoin the matched frame to the environment and then build a new value
 * with setVariable. The modifier rewrite finds a (&private) element inside the Modifiers segment,
 * binds the items before it to S1 and the items after it to S2, and rebuilds the segment without
 * it, with &public at the end. Other steps resolve an interface member's type, put a help-file
 * assignment in front of the resultant body, and prepend top-level declarations to a seq body.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq
{
	public partial class ClosureEvaluator : ClosureAtom
	{
		/// <summary>
		/// Binds S2 to a segment that runs from exp to the end of the list and returns the extended
		/// frame as a single solution; any exp matches, and a nil exp gives an empty S2.
		/// </summary>
		public Flowable BindTrailingS2(
			Compound exp,
			Compound iseg,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			return cframe = cframe.addBinding(
				new Binding(
					
					MigrationSymbols.S2,
					
					new SegmentAtom(
						exp,
						(Compound)Compound.nil)));
		}
		/// <summary>
		/// Succeeds only for the exact form (&amp;private) with no arguments: the functor check
		/// yields null for any other head, which gives the empty stream, and the argument check
		/// rejects a non-empty tail.
		/// </summary>
		public Flowable MatchAmpPrivateForm(
			Sexp exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(
				exp,
				MigrationSymbols.AmpPrivate)) != null)
			{
				
				return MatchAmpPrivateFormArgs(
					((Compound)exp).cdr,
					cframe,
					env,
					globals);
			}
			else
			{
				return
					KStream.theEmptyStream;
			}
		}
		public Flowable MatchAmpPrivateFormArgs(
			Compound exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			// A non-nil tail means extra arguments, so (&private x) does not match.
			if (exp == Compound.nil)
			{
				
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Short-circuit or over a constant condition: a non-false argument is returned unchanged,
		/// while FALSE falls through to a DoYouHaveThisEvent query whose results pass through
		/// internal function 49.
		/// </summary>
		public Flowable OrHasWebClassEvent(
			Sexp arg,
			Environment env,
			Globals globals)
		{
			// A still-symbolic argument cannot be decided here, so evaluation stops with an error
			// instead of choosing a branch.
			if (
				arg.symbolicP())
			{
				throw new UnknownErrorException(
					"Condition not reducible to constant");
			}
			if (
				arg == Globals.FALSE)
			{
				// The query gets a dotted type built from the ids of the two cached keywords, then
				// Name, then the length of Args. The keyword compounds are built on first use and
				// stored in static fields, so later calls reuse the same objects.
				return
					env.lookupVariable(
						MigrationSymbols.DoYouHaveThisEvent).apply(
						env.lookupVariable(
							MigrationSymbols.AmpTypeDot).apply(
							env.lookupVariable(
								MigrationSymbols.AmpId).apply(
								VbUpgradeAtoms.CachedCompound5 
									??(VbUpgradeAtoms.CachedCompound5 
										= new Compound(
												VbUpgradeAtoms.WebClassLibraryKeyword,
												(Compound)Compound.nil)), null, globals).crossCons(
								env.lookupVariable(
									MigrationSymbols.AmpId).apply(
									VbUpgradeAtoms.CachedCompound4
										??(VbUpgradeAtoms.CachedCompound4
											= new Compound(
													VbUpgradeAtoms.WebClassKeyword,
													(Compound)Compound.nil)), null, globals).crossCons(
									Compound.nil)), null, globals).crossCons(
							env.lookupVariable(
								MigrationSymbols.Name).crossCons(
								env.lookupVariable(
									MigrationSymbols.SegmentLength).apply(
									env.lookupVariable(
										MigrationSymbols.Args).crossCons(Compound.nil), null, globals).crossCons(
									Compound.nil))), null, globals).flatmap(
						new GenericInternalFunction(
							this,
							49,
							env,
							globals));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Same constant check as OrHasWebClassEvent but with no fallback query: symbolic input
		/// throws, and otherwise the argument's own value comes back, FALSE included.
		/// </summary>
		public Flowable EvaluateConstantCondition(
			Sexp arg,
			Environment env,
			Globals globals)
		{
			if (
				arg.symbolicP())
			{
				throw new UnknownErrorException(
					"Condition not reducible to constant");
			}
			if (
				arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Rewrites Modifiers when its segment holds a (&amp;private) element. The first match
		/// supplies S1 and S2, and Modifiers becomes S1 and S2 joined, followed by &amp;public
		/// applied to no arguments. Example: for (a (&amp;private) b), S1 = (a) and S2 = (b), and
		/// the new segment holds a, b and then the &amp;public value.
		/// </summary>
		public Flowable ReplacePrivateWithPublic(
			Environment env,
			Globals globals)
		{
			Sexp initialExpression_3 =
				env.lookupVariable(
					MigrationSymbols.Modifiers).getHead();
			
			Flowable head_3;
			
			Frame frame_3 = PairFrame.nil;
			
			if (!((head_3 = MatchModifiersSegment(
				initialExpression_3,
				frame_3,
				env,
				globals))
			== KStream.theEmptyStream))
			{
				// Only the first solution's frame is adjoined; later solutions from the lazy
				// stream are never forced.
				env = env.adjoin((Frame)head_3.getHead());
				
				return
					env.setVariable(
						MigrationSymbols.Modifiers,
						env.lookupVariable(
							MigrationSymbols.Segment).apply(
							env.lookupVariable(
								MigrationSymbols.Segment).apply(
								env.lookupVariable(
									MigrationSymbols.S1).crossAppend(
									env.lookupVariable(
										MigrationSymbols.S2).crossAppend(
										Compound.nil)), null, globals).crossAppend(
								env.lookupVariable(
									MigrationSymbols.Segment).apply(
									env.lookupVariable(
										MigrationSymbols.AmpPublic).apply(
										Compound.nil, null, globals).crossCons(
										Compound.nil), null, globals).crossAppend(
									Compound.nil)), null, globals));
			}
			else
			{
				// With no (&private) present, the else pattern binds the whole value and the
				// method returns nil, leaving Modifiers unchanged; the exception is reached only
				// if that binding yields the empty stream.
				if (
					!((head_3 = BindElse(
						initialExpression_3,
						PairFrame.nil,
						env,
						globals))
					== KStream.theEmptyStream))
				{
					return
						Compound.nil;
				}
				else
				{
					throw new OutOfTheLanguageException(
						VbUpgradeAtoms.MatchCaseKeyword);
				}
			}
		}
		/// <summary>
		/// Catch-all pattern: binds Else to the expression, whatever it is.
		/// </summary>
		public Flowable BindElse(
			Sexp expr,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			cframe = cframe.addBinding(
				new Binding(
					MigrationSymbols.Else,
					(Flowable)expr));
			return cframe;
		}
		/// <summary>
		/// Only a SegmentAtom is accepted; its list value is what the prefix search walks.
		/// </summary>
		public Flowable MatchModifiersSegment(
			Sexp exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if (
				exp is SegmentAtom)
			{
				return MatchModifiersValue(
					((SegmentAtom)exp).segmentValue(),
					cframe,
					env,
					globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the prefix search with both the segment start and the current position at the
		/// head of the list.
		/// </summary>
		public Flowable MatchModifiersValue(
			Compound exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			
			return MatchS1Prefix(
				exp,
				exp,
				cframe,
				env,
				globals);
		}
		/// <summary>
		/// Searches left to right for the first element that matches (&amp;private). prefix is a
		/// single SegmentAtom bound to S1, and setEnd moves its end forward as exp advances, so the
		/// binding always covers iseg up to the current position. Example: for (a (&amp;private) b)
		/// the test fails on a, S1 grows to (a), and the next test matches with (b) left for S2.
		/// </summary>
		public Flowable MatchS1Prefix(
			Compound exp,
			Compound iseg,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			// Keeps the frame from before S1 was bound, so the deferred promise can resume from a
			// frame without that binding.
			Frame cframeIter =
				(Frame)cframe;
			
			Flowable head;
			
			SegmentAtom prefix =
				new SegmentAtom(
					iseg,
					exp);
			
			cframe = cframe.addBinding(
				new Binding(
					
					MigrationSymbols.S1,
					
					prefix));
			
			while (!(exp == Compound.nil))
			{
				
				if (!((head = MatchPrivateAtHead(
					exp,
					cframe,
					env,
					globals))
				== KStream.theEmptyStream))
				{
					// The match found here is returned first, interleaved with promise 48, which
					// holds the current position, the segment start and the S1-free frame for
					// further solutions.
					return head.interleave(
						new GenericPromise(
							this,
							48,
							exp,
							iseg,
							cframeIter,
							env,
							globals));
				}
				
				// Moving the segment end after advancing keeps S1 equal to the elements already
				// skipped.
				exp = exp.cdr;
				
				prefix.setEnd(
					exp);
			}
			// exp is nil here, so this call yields the empty stream: no element matched.
			return MatchPrivateAtHead(
				exp,
				cframe,
				env,
				globals);
		}
		/// <summary>
		/// Matches the current car against (&amp;private) and passes each resulting frame, together
		/// with the tail after that element, to internal function 47.
		/// </summary>
		public Flowable MatchPrivateAtHead(
			Compound exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if (
				!(exp == Compound.nil))
			{
				return
					MatchAmpPrivate(
						exp.car,
						cframe,
						env,
						globals).flatmap(
						new GenericInternalFunction(
							this,
							47,
							exp.cdr,
							env,
							globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds S2 to the whole remaining list, so any tail completes the match, nil included.
		/// </summary>
		public Flowable MatchS2Rest(
			Compound exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			return BindS2Rest(
				exp,
				exp,
				cframe,
				env,
				globals);
		}
		public Flowable BindS2Rest(
			Compound exp,
			Compound iseg,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			return cframe = cframe.addBinding(
				new Binding(
					
					MigrationSymbols.S2,
					
					new SegmentAtom(
						exp,
						(Compound)Compound.nil)));
		}
		/// <summary>
		/// Same exact-form check as MatchAmpPrivateForm, applied to each element during the prefix
		/// search.
		/// </summary>
		public Flowable MatchAmpPrivate(
			Sexp exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(
				exp,
				MigrationSymbols.AmpPrivate)) != null)
			{
				return
					MatchAmpPrivateArgs(
						((Compound)exp).cdr,
						cframe,
						env,
						globals);
			}
			else
			{
				return
					KStream.theEmptyStream;
			}
		}
		public Flowable MatchAmpPrivateArgs(
			Compound exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if (exp == Compound.nil)
			{
				return
					cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Each step is forced with forceAllSolutions so its effect on the environment happens
		/// before the next step reads it. Context starts as the Functions entry of RenamingTable
		/// and switches to Properties when TranslatingProp is not FALSE. SetImplements then
		/// receives the implements string for Name in that Context, and InterfaceFunType receives
		/// the member type recorded for Name by the interfaces manager.
		/// </summary>
		public Flowable ResolveInterfaceMemberType(
			Environment env,
			Globals globals)
		{
			((Sexp)env.defineVariable(
				MigrationSymbols.Context,
				MUtils.the_sexecuting(
					MigrationSymbols.Functions,
					env.lookupVariable(
						MigrationSymbols.RenamingTable)))).forceAllSolutions();
			
			(env.lookupVariable(
				MigrationSymbols.TranslatingProp).getHead() == Globals.FALSE
					? (Flowable)
						Globals.TRUE
					: env.setVariable(
						MigrationSymbols.Context,
						MUtils.the_sexecuting(
							MigrationSymbols.Properties,
							env.lookupVariable(
								MigrationSymbols.RenamingTable)))).forceAllSolutions();
			
			env.lookupVariable(
				MigrationSymbols.SetImplements).apply(
				MUtils.the_sexecuting(
					MigrationSymbols.GetImplementsString,
					env.lookupVariable(
						MigrationSymbols.InterfacesManager)).apply(
					env.lookupVariable(
						MigrationSymbols.Name).crossCons(
						env.lookupVariable(
							MigrationSymbols.Context).crossCons(
							Compound.nil)), null, globals).crossCons(
					Compound.nil), null, globals).forceAllSolutions();
			
			((Sexp)env.defineVariable(
				MigrationSymbols.InterfaceFunType,
				MUtils.the_sexecuting(
					MigrationSymbols.GetInterfaceMemberTypeInInterfaceInfo,
					env.lookupVariable(
						MigrationSymbols.InterfacesManager)).apply(
					env.lookupVariable(MigrationSymbols.Name).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			
			// notNull is TRUE when IsNull returns FALSE for InterfaceFunType.
			Flowable notNull =
				env.lookupVariable(
					MigrationSymbols.IsNull).apply(
					env.lookupVariable(MigrationSymbols.InterfaceFunType).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE
						? (Flowable)
							Globals.FALSE
						: Globals.TRUE;
			
			Flowable mustSetType;
			
			if (notNull.getHead() != Globals.FALSE)
			{
				// differentName inverts IsEqual applied to the complete names of InterfaceFunType
				// and Type.
				Flowable differentName =
					env.lookupVariable(
						MigrationSymbols.IsEqual).apply(
						MUtils.the_sexecuting(
							MigrationSymbols.GetCompleteName,
							env.lookupVariable(
								MigrationSymbols.SymbolTable)).apply(
							env.lookupVariable(
								MigrationSymbols.InterfaceFunType).crossCons(
								Compound.nil), null, globals).crossCons(
							MUtils.the_sexecuting(
								MigrationSymbols.GetCompleteName,
								env.lookupVariable(
									MigrationSymbols.SymbolTable)).apply(
								env.lookupVariable(
									MigrationSymbols.Type).crossCons(
									Compound.nil), null, globals).crossCons(
								Compound.nil)), null, globals).getHead() != Globals.FALSE
						? (Flowable)
							Globals.FALSE
						: Globals.TRUE;
				
				if (differentName.getHead() != Globals.FALSE)
				{
					// A Type equal to the &void value is not replaced, even when the names differ.
					mustSetType =
						env.lookupVariable(
							MigrationSymbols.IsEqual).apply(
							env.lookupVariable(
								MigrationSymbols.Type).crossCons(
								env.lookupVariable(
									MigrationSymbols.AmpVoid).apply(
									Compound.nil, null, globals).crossCons(
									Compound.nil)), null, globals).getHead() != Globals.FALSE
							? (Flowable)
								Globals.FALSE
							: Globals.TRUE;
				}
				else
				{
					mustSetType = Globals.FALSE;
				}
			}
			else
			{
				mustSetType = Globals.FALSE;
			}
			
			// Type is overwritten with InterfaceFunType only when all three tests pass: a type was
			// found, its complete name differs from Type's, and Type is not void. Otherwise TRUE
			// is returned and Type stays as it was.
			return mustSetType.getHead() == Globals.FALSE
				? (Flowable)
					Globals.TRUE
				: env.setVariable(
					MigrationSymbols.Type,
					env.lookupVariable(
						MigrationSymbols.InterfaceFunType));
		}
		/// <summary>
		/// AddHelpSupport runs and is forced first. ResultantBody is then rebuilt as a seq whose
		/// first item assigns CurrentProjectHelpFilename to the id of the cached help-file type
		/// name, followed by the previous body appended after it.
		/// </summary>
		public Flowable AddHelpFileDeclaration(
			Environment env,
			Globals globals)
		{
			env.lookupVariable(
				MigrationSymbols.AddHelpSupport).apply(
				Compound.nil, null, globals).forceAllSolutions();
			
			return env.setVariable(
				MigrationSymbols.ResultantBody,
				env.lookupVariable(
					MigrationSymbols.SeqKey).apply(
					env.lookupVariable(
						MigrationSymbols.AssignKey).apply(
						env.lookupVariable(
							MigrationSymbols.IdKey).apply(
							VbUpgradeAtoms.CachedCompound6
								??(VbUpgradeAtoms.CachedCompound6
									= new Compound(
											VbUpgradeAtoms.HelpFileTypeName,
											(Compound)Compound.nil)), null, globals).crossCons(
							env.lookupVariable(
								MigrationSymbols.CurrentProjectHelpFilename).crossCons(
								Compound.nil)), null, globals).crossCons(
						env.lookupVariable(
							MigrationSymbols.ResultantBody).crossAppend(
							Compound.nil)), null, globals));
		}
		/// <summary>
		/// When ResultantBody is a seq form, its arguments are bound to Stmts and the body becomes
		/// a seq of TopLevelDecls followed by those statements; otherwise nil is returned and the
		/// body is left unchanged. Example: a seq of s1 and s2 with declarations d1 becomes a seq
		/// of d1, s1, s2.
		/// </summary>
		public Flowable PrependTopLevelDecls(
			Environment env,
			Globals globals)
		{
			Sexp initialExpression_4 =
				env.lookupVariable(
					MigrationSymbols.ResultantBody).getHead();
			
			Flowable head_4;
			
			Frame frame_4 =
				PairFrame.nil;
			
			if (!((head_4 = MatchSeqForm(
				
				initialExpression_4,
				frame_4,
				env,
				globals))
			== KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)head_4.getHead());
				
				return
					env.setVariable(
						MigrationSymbols.ResultantBody,
						env.lookupVariable(
							MigrationSymbols.SeqKey).apply(
							env.lookupVariable(
								MigrationSymbols.TopLevelDecls).crossAppend(
								env.lookupVariable(
									MigrationSymbols.Stmts).crossAppend(
									Compound.nil)), null, globals));
			}
			else
			{
				return Compound.nil;
			}
		}
		/// <summary>
		/// The functor check returns null unless exp is a form headed by SeqKey; any argument list
		/// then matches, including an empty one.
		/// </summary>
		public Flowable MatchSeqForm(
			Sexp exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(
				exp,
				MigrationSymbols.SeqKey)) != null)
			{
				return
					MatchSeqFormArgs(
						((Compound)exp).cdr,
						cframe,
						env,
						globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSeqFormArgs(
			Compound exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			return BindStmts(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Stmts to all arguments through the end of the list.
		/// </summary>
		public Flowable BindStmts(
			Compound exp,
			Compound iseg,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			return cframe = cframe.addBinding(
				new Binding(
					MigrationSymbols.Stmts,
					new SegmentAtom(
						exp,
						(Compound)Compound.nil)));
		}
	}
}
