/*
 * Implements four rewrite rules as one closure type whose closureid picks the rule: a prefix
 * lookup, a namespace-prefix registration, a Declare rewrite that swaps a Sub's non-public
 * modifiers for native and public ones, and a Switch rewrite that comments out a second Case
 * repeating the first Case's condition and logs a dead-code warning. apply matches the argument
 * list into frames of bindings, then builds the output in this closure's environment extended by a
 * matching frame. Each matcher returns a frame, a stream of frames, or KStream.theEmptyStream on
 * failure. Where a step may yield several frames, it passes a GenericInternalFunction or
 * GenericPromise carrying a numeric label and a state array, and the runtime later calls back
 * through call, which dispatches on that label to the next step. The label and state layout at
 * each creation site must agree with the casts in call.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq
{

using system = System;


/// <summary>
/// Closure whose behaviour is fixed by closureid; env comes from the base ClosureAtom and supplies
/// both the helper functions the builders look up and, once a match frame is adjoined, the matched
/// bindings.
/// </summary>
[system.Serializable]
public class UpgradeRuleClosure : ClosureAtom
{
	/// <summary>
	/// Rule selector read only by apply: 0 matches two arguments and returns Prefix, 1 matches
	/// three and registers a namespace, 2 rewrites a Declare, 3 rewrites a Switch.
	/// </summary>
	public int closureid = 0;

	/// <summary>
	/// globals is accepted but not stored; only the id and the environment are kept.
	/// </summary>
	public UpgradeRuleClosure(
	int cid, Environment env, Globals globals) : 
			base(env)
	{
		closureid = cid;
	}
	
	/// <summary>
	/// Runs the rule chosen by closureid on args. When exp is the call-x operator symbol, every
	/// matching frame becomes a result through flatmap; otherwise only the first frame, taken with
	/// getHead, is used.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable rslt = null;
		Flowable matchresult = null;
		bool bTemp5621_2;
		
		switch (this.closureid)
		{
			
			case 3 
			: { 
				matchresult = MatchSwitchArgs( args,  this.env,  globals);
				if (((object)matchresult != (object)KStream.theEmptyStream))
				{
					// Any exp other than the call-x operator asks for a single result, built from
					// the first frame in the match stream.
					bTemp5621_2 = (object)exp != (object)SymbolCatalog.SymbolCallXOperator;
					if (bTemp5621_2)
					{
						rslt = this.BuildSwitchResult( env.adjoin((Frame)(object)matchresult.getHead()), globals);
					}
					else
					{
						// Label 16 sends each frame back through call, which adjoins it and runs
						// BuildSwitchResult, so the stream holds one rewrite per way the cases
						// could be split.
						rslt = matchresult.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 16, new object[]{
								globals}));
					}
				}
				
				break;
			}
			
			case 2 
			: { 
				matchresult = MatchDeclareArgs( args,  this.env,  globals);
				if (((object)matchresult != (object)KStream.theEmptyStream))
				{
					bTemp5621_2 = (object)exp != (object)SymbolCatalog.SymbolCallXOperator;
					if (bTemp5621_2)
					{
						rslt = this.BuildDeclareResult( env.adjoin((Frame)(object)matchresult.getHead()), globals);
					}
					else
					{
						// Label 5 does the same for each Declare frame, through
						// BuildDeclareResult.
						rslt = matchresult.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 5, new object[]{
								globals}));
					}
				}
				
				break;
			}
			
			case 1 
			: { 
				matchresult = MatchElementArgs( args,  this.env,  globals);
				if (((object)matchresult != (object)KStream.theEmptyStream))
				{
					// Rules 1 and 0 use only the first frame, even for a call-x request.
					rslt = this.RegisterNamespacePrefix( env.adjoin((Frame)(object)matchresult.getHead()), globals);
				}
				
				break;
			}
			
			case 0 
			: { 
				matchresult = MatchPrefixArgs( args,  this.env,  globals);
				if (((object)matchresult != (object)KStream.theEmptyStream))
				{
					rslt = this.ReturnPrefix( env.adjoin((Frame)(object)matchresult.getHead()), globals);
				}
				
				break;
			}
			
		}
		// Failure handling shared by all rules: a call-x request yields the empty stream, a symbol
		// exp is returned as is, and any other exp raises OutOfTheLanguageException. Example: rule
		// 0 given three args fails its length check, so with exp a SymbolAtom the call returns
		// exp.
		bTemp5621_2 = (object)matchresult != (object)KStream.theEmptyStream;
		
		if (!bTemp5621_2)
		{
			bTemp5621_2 = (object)exp != (object)SymbolCatalog.SymbolCallXOperator;
			if (!bTemp5621_2)
			{
				rslt = KStream.theEmptyStream;
			}
			else
			{
				bTemp5621_2 = exp is SymbolAtom;
				if (bTemp5621_2)
				{
					rslt = (Flowable) exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			} // if else
		} // if else
		return rslt;
	}
	
	/// <summary>
	/// The copy keeps closureid but closes over the given env; passing null for globals is harmless
	/// because the constructor does not keep it.
	/// </summary>
	public override ClosureAtom getcopy(Environment env)
	{
		// return an copy of the closure atom 
		return new UpgradeRuleClosure(this. closureid,env,null);
	}

	/// <summary>
	/// Resumes a deferred match step. label is the number given when a GenericInternalFunction or
	/// GenericPromise was built in this class, state is the array captured there, and arg is the
	/// frame, or for labels 1 and 6 the guard value, from the previous step. Each case casts state
	/// in the order of its creation site, so both must change together.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg)
	{
		Flowable rslt = null;
		switch (label)
		{
			case 16:
				// The extended environment is written to addjoinresult, a static field reached
				// through InternalFunction, and is also passed straight to the builder.
				InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
				rslt = BuildSwitchResult(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 15:
				rslt = MatchSwitchCasesArg((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 14:
				// Segment continuations (labels 14, 12, 10, 9, 8 and 7) resume one element later
				// by taking cdr of the saved position, starting again from the frame saved before
				// the segment was bound.
				rslt = MatchC1Segment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 13:
				rslt = MatchC2List((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 12:
				rslt = MatchC2Segment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 11:
				rslt = MatchC3List((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 10:
				rslt = MatchC21Segment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 9:
				rslt = MatchC22Segment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 8:
				rslt = MatchC11Segment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 7:
				rslt = MatchC12Segment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 6:
				// Labels 6 and 1 filter: a GenerateCsharp value other than Globals.FALSE lets the
				// saved match frame through, while FALSE drops it.
				if ((object)arg != (object)Globals.FALSE)
				{
					rslt = (Flowable)state[0];
				}
				else
				{
					return KStream.theEmptyStream;
				}
				break;
			case 5:
				InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
				rslt = BuildDeclareResult(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 4:
				rslt = MatchDecRestList((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 3:
				rslt = MatchSubDeclType((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 2:
				rslt = MatchSubRestList((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 1:
				if ((object)arg != (object)Globals.FALSE)
				{
					rslt = (Flowable)state[0];
				}
				else
				{
					return KStream.theEmptyStream;
				}
				break;
			case 0:
				rslt = MatchAllNonPublicModifiers((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
				break;
		}
		return rslt;
	}

	/// <summary>
	/// Succeeds only for exactly two arguments, binding the first to Prefix and the second to
	/// Namespace; any other count yields the empty stream. The frame is returned directly as a
	/// one-solution result.
	/// </summary>
	public Flowable MatchPrefixArgs(  Compound exp,  Environment env,  Globals globals)
	{
		Frame newframe = PairFrame.nil;
		if ((int) exp.Length() == 2)
		{
			newframe = newframe.addBinding(new Binding(SymbolCatalog.SymbolPrefix, (Flowable) exp.car));
			exp = exp.cdr;
			newframe = newframe.addBinding(new Binding(SymbolCatalog.SymbolNamespace, (Flowable) exp.car));
			exp = exp.cdr;
			return newframe;
		}
		else
		{
			return KStream.theEmptyStream;
		} // if else
		
	}

	public Flowable ReturnPrefix(  Environment env,  Globals globals)
	{
		return env.lookupVariable(SymbolCatalog.SymbolPrefix);
	}

	/// <summary>
	/// Same shape as MatchPrefixArgs for exactly three arguments, bound in order to ElementType,
	/// ElementName and NameSpace.
	/// </summary>
	public Flowable MatchElementArgs(  Compound exp,  Environment env,  Globals globals)
	{
		Frame newframe = PairFrame.nil;
		if ((int) exp.Length() == 3)
		{
			newframe = newframe.addBinding(new Binding(SymbolCatalog.SymbolElementType, (Flowable) exp.car));
			exp = exp.cdr;
			newframe = newframe.addBinding(new Binding(SymbolCatalog.SymbolElementName, (Flowable) exp.car));
			exp = exp.cdr;
			newframe = newframe.addBinding(new Binding(SymbolCatalog.SymbolNameSpace, (Flowable) exp.car));
			exp = exp.cdr;
			return newframe;
		}
		else
		{
			return KStream.theEmptyStream;
		} // if else
		
	}

	/// <summary>
	/// Rule 1: derives a prefix for the element from user hints and stores prefix plus namespace
	/// under ElementName via puthash, returning what puthash returns. Each step defines a variable
	/// that a later step reads, so the order of steps matters.
	/// </summary>
	public Flowable RegisterNamespacePrefix(  Environment env,  Globals globals)
	{
		Compound hintsArgs;
		// The one-element argument list for the GetUserHints call is built on first use, cached in
		// AtomLiterals.CompoundSlot01 and reused on later calls.
		if ((object)AtomLiterals.CompoundSlot01 != null)
		{
			hintsArgs = AtomLiterals.CompoundSlot01;
		}
		else
		{
			hintsArgs = new Compound((Sexp) AtomLiterals.NewNamespacesPrefixAtom, (Compound) Compound.nil);
			AtomLiterals.CompoundSlot01 = hintsArgs;
		}
		((Sexp) env.defineVariable(SymbolCatalog.SymbolNewNamespaces, env.lookupVariable(SymbolCatalog.SymbolGetUserHints).apply(hintsArgs, (Flowable) null, globals))).forceAllSolutions();

		// NewNamespaces has just been defined from the GetUserHints result, and forceAllSolutions
		// on each define or set makes it take effect before the next lookup. When null? is true
		// for NameSpace, NameSpace is replaced by ProjectName, so the prefix and the stored value
		// below use the project name.
		bool namespaceIsNull = (object)env.lookupVariable(SymbolCatalog.SymbolNullQ).apply(env.lookupVariable(SymbolCatalog.SymbolNameSpace).crossCons((Flowable) Compound.nil), (Flowable) null, globals).getHead() != (object)Globals.FALSE;
		if (namespaceIsNull)
		{
			env.setVariable(SymbolCatalog.SymbolNameSpace, env.lookupVariable(SymbolCatalog.SymbolProjectName)).forceAllSolutions();
		}

		// GetNamespacePrefix receives ElementName, ElementType and NewNamespaces in that order.
		// Its result and NameSpace go to AdjustNamespacePrefixIfNecessary, and the adjusted value
		// is defined as Prefix.
		Flowable namespacePrefix = env.lookupVariable(SymbolCatalog.SymbolGetNamespacePrefix).apply(env.lookupVariable(SymbolCatalog.SymbolElementName).crossCons(env.lookupVariable(SymbolCatalog.SymbolElementType).crossCons(env.lookupVariable(SymbolCatalog.SymbolNewNamespaces).crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
		((Sexp) env.defineVariable(SymbolCatalog.SymbolPrefix, env.lookupVariable(SymbolCatalog.SymbolAdjustNamespacePrefixIfNecessary).apply(namespacePrefix.crossCons(env.lookupVariable(SymbolCatalog.SymbolNameSpace).crossCons((Flowable) Compound.nil)), (Flowable) null, globals))).forceAllSolutions();

		// Prefix must already be defined here. The qualified name is Prefix followed by NameSpace;
		// for example, "Pre" and "Ns" give "PreNs".
		Flowable qualifiedNamespace = env.lookupVariable(SymbolCatalog.SymbolStringAppend).apply(env.lookupVariable(SymbolCatalog.SymbolPrefix).crossCons(env.lookupVariable(SymbolCatalog.SymbolNameSpace).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
		// puthash receives ElementName, NamespacesList and the qualified name, in that order.
		return env.lookupVariable(SymbolCatalog.SymbolPuthash).apply(env.lookupVariable(SymbolCatalog.SymbolElementName).crossCons(env.lookupVariable(SymbolCatalog.SymbolNamespacesList).crossCons(qualifiedNamespace.crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
	}

	/// <summary>
	/// Rule 2 matcher: the first argument must be a VbSubDecl form, and whatever follows is bound
	/// to DecRest through label 4. An empty argument list fails.
	/// </summary>
	public Flowable MatchDeclareArgs(  Compound exp,  Environment env,  Globals globals)
	{
		Frame newframe = PairFrame.nil;
		if ((object)exp != (object)Compound.nil)
		{
			Flowable matchresult = MatchSubDecl( exp.car,  newframe,  env,  globals);
			return matchresult.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 4, new object[]{exp.cdr, env, globals}));
		}
		else
		{
			return KStream.theEmptyStream;
		} // if else
	}

	public Flowable MatchDecRestList(  Compound exp,  Frame cframe,  Environment env,  Globals globals)
	{
		return BindDecRestSegment( exp,  exp,  cframe,  env,  globals);
	}

	/// <summary>
	/// Binds DecRest to a segment from exp to the end of the list, so it always succeeds, with an
	/// empty segment when nothing remains.
	/// </summary>
	public Flowable BindDecRestSegment(  Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
	{
		cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolDecRest, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		return cframe;
	}

	/// <summary>
	/// wfeFunctorCheckExpression gives null unless exp is a form headed by the VbSubDecl keyword;
	/// on success the form's arguments (its cdr) are matched as modifiers, type and rest.
	/// </summary>
	public Flowable MatchSubDecl(  Sexp exp,  Frame cframe,  Environment env,  Globals globals)
	{
		if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.SymbolVbSubDeclKeyword)) != null)
		{
			return MatchSubDeclMods( ((Compound)(object) exp).cdr,  cframe,  env,  globals);
		}
		else
		{
			return KStream.theEmptyStream;
		} // if else
	}

	/// <summary>
	/// The Sub form's first argument must be a SegmentAtom of modifiers with no public one among
	/// them; label 3 then matches the remaining arguments through MatchSubDeclType.
	/// </summary>
	public Flowable MatchSubDeclMods(  Compound exp,  Frame cframe,  Environment env,  Globals globals)
	{
		if ((object)exp != (object)Compound.nil)
		{
			Flowable matchresult = MatchModsSegment( exp.car,  cframe,  env,  globals);
			return matchresult.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 3, new object[]{exp.cdr, env, globals}));
		}
		else
		{
			return KStream.theEmptyStream;
		} // if else
	}

	/// <summary>
	/// Binds the next argument to Type and keeps the frame only if the GenerateCsharp guard passes;
	/// surviving frames go to label 2, which binds all further arguments to SubRest. A Sub form
	/// holding only the modifiers segment fails here.
	/// </summary>
	public Flowable MatchSubDeclType(  Compound exp,  Frame cframe,  Environment env,  Globals globals)
	{
		if ((object)exp != (object)Compound.nil)
		{
			Flowable matchresult = CheckGenerateCsharpForDeclare( BindSubDeclType( exp.car,  cframe,  env,  globals),  env,  globals);
			return matchresult.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 2, new object[]{exp.cdr, env, globals}));
		}
		else
		{
			return KStream.theEmptyStream;
		} // if else
	}

	public Flowable MatchSubRestList(  Compound exp,  Frame cframe,  Environment env,  Globals globals)
	{
		return BindSubRestSegment( exp,  exp,  cframe,  env,  globals);
	}

	/// <summary>
	/// Same as BindDecRestSegment, for SubRest.
	/// </summary>
	public Flowable BindSubRestSegment(  Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
	{
		cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolSubRest, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		return cframe;
	}

	/// <summary>
	/// Guard that keeps matchresult, a single frame, only when GenerateCsharp, looked up with that
	/// frame adjoined, is not Globals.FALSE. An empty lookup result gives the empty stream. A
	/// result with several values is filtered one by one through label 1, which yields the frame
	/// once per non-FALSE value.
	/// </summary>
	public Flowable CheckGenerateCsharpForDeclare(  Flowable matchresult,  Environment env,  Globals globals)
	{
		Flowable rslt;
		bool bTemp5621_2 = (object)matchresult != (object)KStream.theEmptyStream;
		
		if (!bTemp5621_2)
		{
			return KStream.theEmptyStream;
		}
		else
		{
			
			rslt = null;
			rslt = (GenerateCsharpForDeclare( env.adjoin((Frame)(object) matchresult),  globals));
			bTemp5621_2 = (object)rslt != (object)KStream.theEmptyStream;
			
			if (!bTemp5621_2)
			{
				rslt = KStream.theEmptyStream;
			}
			else if ((bool) rslt.isSingletonStream())
			{
				// A singleton result is compared by identity with Globals.FALSE itself, not
				// through getHead.
				bTemp5621_2 = (object)rslt != (object)Globals.FALSE;
				if (bTemp5621_2)
				{
					rslt = matchresult;
				}
				else
				{
					rslt = KStream.theEmptyStream;
				} // if else
				
			}
			else
			{
				rslt = rslt.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 1, new object[]{matchresult}));
			} // if else
			
			return rslt;
		} // if else
	}

	/// <summary>
	/// Reads GenerateCsharp from env, which has the current match frame adjoined.
	/// </summary>
	public Flowable GenerateCsharpForDeclare(  Environment env,  Globals globals)
	{
		return env.lookupVariable(SymbolCatalog.SymbolGenerateCsharp);
	}

	public Flowable BindSubDeclType(  Sexp exp,  Frame cframe,  Environment env,  Globals globals)
	{
		cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolType, (Flowable) exp));
		return cframe;
	}

	/// <summary>
	/// Anything other than a SegmentAtom fails, so a modifier list not wrapped in a segment never
	/// matches.
	/// </summary>
	public Flowable MatchModsSegment(  Sexp exp,  Frame cframe,  Environment env,  Globals globals)
	{
		if ((object)exp is SegmentAtom)
		{
			return MatchModsList( ((SegmentAtom) exp).segmentValue(),  cframe,  env,  globals);
		}
		else
		{
			return KStream.theEmptyStream;
		} // if else
	}

	public Flowable MatchModsList(  Compound exp,  Frame cframe,  Environment env,  Globals globals)
	{
		return MatchAllNonPublicModifiers( exp,  exp,  cframe,  env,  globals);
	}

	/// <summary>
	/// Binds Mods to a SegmentAtom from iseg up to exp and walks exp, requiring every element to
	/// pass MatchNonPublicModifier. setEnd moves the segment end as elements are consumed, and the
	/// frame sees the grown segment because the atom is already in the binding. Example: (Private
	/// Static) passes both, exp reaches nil and Mods spans both; (Private Public) stops at Public,
	/// and MatchEndOfMods fails because exp is not nil. An empty list matches with an empty Mods.
	/// </summary>
	public Flowable MatchAllNonPublicModifiers(  Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
	{
		Flowable matchresult = null;
		Frame newframe = cframe;
		SegmentAtom iseg_1 = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolMods, (Flowable) iseg_1));
		while (((object)exp != (object)Compound.nil))
		{
			matchresult = MatchNonPublicModifier( exp.car,  newframe,  env,  globals);
			if (((object)matchresult != (object)KStream.theEmptyStream))
			{
				exp = exp.cdr;
				if (matchresult.isSingletonStream())
				{
					newframe = (Frame)(object) matchresult.getHead();
				}
				else
				{
					// When one element yields several solutions, the rest of the list goes to
					// label 0, which re-enters this method with each new frame.
					return matchresult.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 0, new object[]{exp, iseg, env, globals}));
				} // if else
				
			}
			else
			{
				return MatchEndOfMods( exp,  cframe,  env,  globals);
			} // if else
			
			iseg_1.setEnd(exp);
		}
		return MatchEndOfMods( exp,  cframe,  env,  globals);
	}

	/// <summary>
	/// Inverts MatchPublicModifier: a public modifier form with no arguments fails, and anything
	/// else succeeds with the frame unchanged. A public form that has arguments therefore counts as
	/// non-public.
	/// </summary>
	public Flowable MatchNonPublicModifier(  Sexp exp,  Frame cframe,  Environment env,  Globals globals)
	{
		if ((object)MatchPublicModifier( exp,  cframe,  env,  globals) != (object)KStream.theEmptyStream)
		{
			return KStream.theEmptyStream;
		}
		return cframe;
	}

	/// <summary>
	/// Succeeds only when the whole list has been consumed.
	/// </summary>
	public Flowable MatchEndOfMods(  Compound exp,  Frame cframe,  Environment env,  Globals globals)
	{
		if ((object)exp == (object)Compound.nil)
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		} // if else
	}

	/// <summary>
	/// Matches a form headed by the public modifier keyword whose argument list is empty.
	/// </summary>
	public Flowable MatchPublicModifier(  Sexp exp,  Frame cframe,  Environment env,  Globals globals)
	{
		if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.SymbolPublicModifierKeyword)) != null)
		{
			return MatchNoArguments( ((Compound)(object) exp).cdr,  cframe,  env,  globals);
		}
		else
		{
			return KStream.theEmptyStream;
		} // if else
	}

	public Flowable MatchNoArguments(  Compound exp,  Frame cframe,  Environment env,  Globals globals)
	{
		if ((object)exp == (object)Compound.nil)
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		} // if else
	}

	/// <summary>
	/// Rebuilds the Declare around a Sub whose modifiers are always a segment of a native modifier
	/// and a public modifier, whatever Mods held; Type follows, then SubRest, and DecRest follows
	/// the Sub. crossCons adds a value as one element, and crossAppend splices in a segment's
	/// elements. Example: Declare(VbSubDecl([Private], T, a), d) becomes Declare(VbSubDecl([Native,
	/// Public], T, a), d).
	/// </summary>
	public Flowable BuildDeclareResult(  Environment env,  Globals globals)
	{
		Flowable modifiers = env.lookupVariable(SymbolCatalog.SymbolSegment).apply(env.lookupVariable(SymbolCatalog.SymbolNativeModifierKeyword).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolPublicModifierKeyword).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
		Flowable subDecl = env.lookupVariable(SymbolCatalog.SymbolVbSubDeclKeyword).apply(modifiers.crossCons(env.lookupVariable(SymbolCatalog.SymbolType).crossCons(env.lookupVariable(SymbolCatalog.SymbolSubRest).crossAppend((Flowable) Compound.nil))), (Flowable) null, globals);
		return env.lookupVariable(SymbolCatalog.SymbolDeclareKeyword).apply(subDecl.crossCons(env.lookupVariable(SymbolCatalog.SymbolDecRest).crossAppend((Flowable) Compound.nil)), (Flowable) null, globals);
	}

	/// <summary>
	/// Rule 3 matcher: the first argument is bound to Expr and checked by the GenerateCsharp guard;
	/// then label 15 requires exactly one more argument, a SegmentAtom of cases. The cases must fit
	/// C1..., first Case, C2..., second Case, C3..., where the second Case repeats the first Case's
	/// condition.
	/// </summary>
	public Flowable MatchSwitchArgs(  Compound exp,  Environment env,  Globals globals)
	{
		Frame newframe = PairFrame.nil;
		if ((object)exp != (object)Compound.nil)
		{
			Flowable matchresult = CheckGenerateCsharpForSwitch( BindSwitchExpr( exp.car,  newframe,  env,  globals),  env,  globals);
			return matchresult.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 15, new object[]{exp.cdr, env, globals}));
		}
		else
		{
			return KStream.theEmptyStream;
		} // if else
	}

	/// <summary>
	/// Fails unless exactly one argument remains after Expr.
	/// </summary>
	public Flowable MatchSwitchCasesArg(  Compound exp,  Frame cframe,  Environment env,  Globals globals)
	{
		if (((object)exp != (object)Compound.nil) &&
			((object)exp.cdr == (object)Compound.nil))
		{
			return MatchCasesSegment( exp.car,  cframe,  env,  globals);
		}
		else
		{
			return KStream.theEmptyStream;
		} // if else
	}

	public Flowable MatchCasesSegment(  Sexp exp,  Frame cframe,  Environment env,  Globals globals)
	{
		if ((object)exp is SegmentAtom)
		{
			return MatchCasesList( ((SegmentAtom) exp).segmentValue(),  cframe,  env,  globals);
		}
		else
		{
			return KStream.theEmptyStream;
		} // if else
	}

	public Flowable MatchCasesList(  Compound exp,  Frame cframe,  Environment env,  Globals globals)
	{
		return MatchC1Segment( exp,  exp,  cframe,  env,  globals);
	}

	/// <summary>
	/// Segment matcher: C1 is bound to a SegmentAtom from iseg to exp, and each split point is
	/// tried from the shortest C1 upward. On the first success it returns at once, interleaving
	/// those frames with a promise (label 14) that resumes one element later from the frame saved
	/// before C1 was bound. Returning at once stops setEnd from moving the end of a segment already
	/// held by produced frames, and the resumed call builds a fresh SegmentAtom. C2, C21, C22, C11
	/// and C12 follow the same shape.
	/// </summary>
	public Flowable MatchC1Segment(  Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
	{
		Frame newframe = cframe;
		Flowable matchresult = null;
		SegmentAtom iseg_1 = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolC1, (Flowable) iseg_1));
		while (((object)exp != (object)Compound.nil))
		{
			matchresult = MatchFirstCaseThenRest( exp,  cframe,  env,  globals);
			if (((object)matchresult != (object)KStream.theEmptyStream))
			{
				return matchresult.interleave(new GenericPromise((DelayedCallInterface) this, 14, new object[]{exp, iseg, newframe, env, globals}));
			}
			
			exp = exp.cdr;
			iseg_1.setEnd(exp);
		}
		// Covers C1 taking the whole list. With exp at nil, each next-step matcher used by these
		// segment loops returns the empty stream, because each needs at least one element.
		return MatchFirstCaseThenRest( exp,  cframe,  env,  globals);
	}

	/// <summary>
	/// The element right after C1 must be the first Case; whatever follows it goes to label 13 for
	/// C2 matching.
	/// </summary>
	public Flowable MatchFirstCaseThenRest(  Compound exp,  Frame cframe,  Environment env,  Globals globals)
	{
		if ((object)exp != (object)Compound.nil)
		{
			Flowable matchresult = MatchFirstCase( exp.car,  cframe,  env,  globals);
			return matchresult.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 13, new object[]{exp.cdr, env, globals}));
		}
		else
		{
			return KStream.theEmptyStream;
		} // if else
	}

	public Flowable MatchC2List(  Compound exp,  Frame cframe,  Environment env,  Globals globals)
	{
		return MatchC2Segment( exp,  exp,  cframe,  env,  globals);
	}

	public Flowable MatchC2Segment(  Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
	{
		Frame newframe = cframe;
		Flowable matchresult = null;
		SegmentAtom iseg_1 = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolC2, (Flowable) iseg_1));
		while (((object)exp != (object)Compound.nil))
		{
			matchresult = MatchSecondCaseThenRest( exp,  cframe,  env,  globals);
			if (((object)matchresult != (object)KStream.theEmptyStream))
			{
				return matchresult.interleave(new GenericPromise((DelayedCallInterface) this, 12, new object[]{exp, iseg, newframe, env, globals}));
			}
			
			exp = exp.cdr;
			iseg_1.setEnd(exp);
		}
		return MatchSecondCaseThenRest( exp,  cframe,  env,  globals);
	}

	/// <summary>
	/// The element after C2 must be the second Case; everything after it is bound to C3 through
	/// label 11.
	/// </summary>
	public Flowable MatchSecondCaseThenRest(  Compound exp,  Frame cframe,  Environment env,  Globals globals)
	{
		if ((object)exp != (object)Compound.nil)
		{
			Flowable matchresult = MatchSecondCase( exp.car,  cframe,  env,  globals);
			return matchresult.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 11, new object[]{exp.cdr, env, globals}));
		}
		else
		{
			return KStream.theEmptyStream;
		} // if else
	}

	public Flowable MatchC3List(  Compound exp,  Frame cframe,  Environment env,  Globals globals)
	{
		return BindC3Segment( exp,  exp,  cframe,  env,  globals);
	}

	public Flowable BindC3Segment(  Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
	{
		cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolC3, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		return cframe;
	}

	/// <summary>
	/// Second Case form: its arguments split as C21..., a value equalp to the first Case's
	/// Condition, C22..., and a final Stat2.
	/// </summary>
	public Flowable MatchSecondCase(  Sexp exp,  Frame cframe,  Environment env,  Globals globals)
	{
		if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.SymbolCase)) != null)
		{
			return MatchC21List( ((Compound)(object) exp).cdr,  cframe,  env,  globals);
		}
		else
		{
			return KStream.theEmptyStream;
		} // if else
	}

	public Flowable MatchC21List(  Compound exp,  Frame cframe,  Environment env,  Globals globals)
	{
		return MatchC21Segment( exp,  exp,  cframe,  env,  globals);
	}

	public Flowable MatchC21Segment(  Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
	{
		Frame newframe = cframe;
		Flowable matchresult = null;
		SegmentAtom iseg_1 = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolC21, (Flowable) iseg_1));
		while (((object)exp != (object)Compound.nil))
		{
			matchresult = MatchSameCondition( exp,  cframe,  env,  globals);
			if (((object)matchresult != (object)KStream.theEmptyStream))
			{
				return matchresult.interleave(new GenericPromise((DelayedCallInterface) this, 10, new object[]{exp, iseg, newframe, env, globals}));
			}
			
			exp = exp.cdr;
			iseg_1.setEnd(exp);
		}
		return MatchSameCondition( exp,  cframe,  env,  globals);
	}

	/// <summary>
	/// Relies on Condition already being bound in cframe by the first Case. equalp is used, so a
	/// structurally equal condition matches even when it is a different object.
	/// </summary>
	public Flowable MatchSameCondition(  Compound exp,  Frame cframe,  Environment env,  Globals globals)
	{
		if (((object)exp != (object)Compound.nil) &&
			cframe.getBinding(SymbolCatalog.SymbolCondition).firstValue().equalp(exp.car))
		{
			exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		} // if else
		
		return MatchC22Segment( exp,  exp,  cframe,  env,  globals);
	}

	public Flowable MatchC22Segment(  Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
	{
		Frame newframe = cframe;
		Flowable matchresult = null;
		SegmentAtom iseg_1 = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolC22, (Flowable) iseg_1));
		while (((object)exp != (object)Compound.nil))
		{
			matchresult = MatchStat2( exp,  cframe,  env,  globals);
			if (((object)matchresult != (object)KStream.theEmptyStream))
			{
				return matchresult.interleave(new GenericPromise((DelayedCallInterface) this, 9, new object[]{exp, iseg, newframe, env, globals}));
			}
			
			exp = exp.cdr;
			iseg_1.setEnd(exp);
		}
		return MatchStat2( exp,  cframe,  env,  globals);
	}

	/// <summary>
	/// Succeeds only when exactly one element remains, so Stat2 is always the last argument and C22
	/// takes everything between the condition and it.
	/// </summary>
	public Flowable MatchStat2(  Compound exp,  Frame cframe,  Environment env,  Globals globals)
	{
		if (((object)exp != (object)Compound.nil) &&
			((object)exp.cdr == (object)Compound.nil))
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolStat2, (Flowable) exp.car));
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		} // if else
	}

	/// <summary>
	/// First Case form: its arguments are C11..., Condition, C12..., and a final Stat1. Because C11
	/// is tried shortest first, the first solution takes the first argument as Condition, and later
	/// solutions move it right.
	/// </summary>
	public Flowable MatchFirstCase(  Sexp exp,  Frame cframe,  Environment env,  Globals globals)
	{
		if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.SymbolCase)) != null)
		{
			return MatchC11List( ((Compound)(object) exp).cdr,  cframe,  env,  globals);
		}
		else
		{
			return KStream.theEmptyStream;
		} // if else
	}

	public Flowable MatchC11List(  Compound exp,  Frame cframe,  Environment env,  Globals globals)
	{
		return MatchC11Segment( exp,  exp,  cframe,  env,  globals);
	}

	public Flowable MatchC11Segment(  Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
	{
		Frame newframe = cframe;
		Flowable matchresult = null;
		SegmentAtom iseg_1 = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolC11, (Flowable) iseg_1));
		while (((object)exp != (object)Compound.nil))
		{
			matchresult = MatchCondition( exp,  cframe,  env,  globals);
			if (((object)matchresult != (object)KStream.theEmptyStream))
			{
				return matchresult.interleave(new GenericPromise((DelayedCallInterface) this, 8, new object[]{exp, iseg, newframe, env, globals}));
			}
			
			exp = exp.cdr;
			iseg_1.setEnd(exp);
		}
		return MatchCondition( exp,  cframe,  env,  globals);
	}

	/// <summary>
	/// Binds the current element as Condition with no test on its value, then matches the rest as
	/// C12 and Stat1.
	/// </summary>
	public Flowable MatchCondition(  Compound exp,  Frame cframe,  Environment env,  Globals globals)
	{
		if ((object)exp != (object)Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolCondition, (Flowable) exp.car));
			exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		} // if else
		
		return MatchC12Segment( exp,  exp,  cframe,  env,  globals);
	}

	public Flowable MatchC12Segment(  Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
	{
		Frame newframe = cframe;
		Flowable matchresult = null;
		SegmentAtom iseg_1 = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolC12, (Flowable) iseg_1));
		while (((object)exp != (object)Compound.nil))
		{
			matchresult = MatchStat1( exp,  cframe,  env,  globals);
			if (((object)matchresult != (object)KStream.theEmptyStream))
			{
				return matchresult.interleave(new GenericPromise((DelayedCallInterface) this, 7, new object[]{exp, iseg, newframe, env, globals}));
			}
			
			exp = exp.cdr;
			iseg_1.setEnd(exp);
		}
		return MatchStat1( exp,  cframe,  env,  globals);
	}

	/// <summary>
	/// As in MatchStat2, the last argument becomes Stat1.
	/// </summary>
	public Flowable MatchStat1(  Compound exp,  Frame cframe,  Environment env,  Globals globals)
	{
		if (((object)exp != (object)Compound.nil) &&
			((object)exp.cdr == (object)Compound.nil))
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolStat1, (Flowable) exp.car));
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		} // if else
	}

	/// <summary>
	/// Same guard as CheckGenerateCsharpForDeclare, with label 6 filtering a multi-value result.
	/// </summary>
	public Flowable CheckGenerateCsharpForSwitch(  Flowable matchresult,  Environment env,  Globals globals)
	{
		Flowable rslt;
		bool bTemp5621_2 = (object)matchresult != (object)KStream.theEmptyStream;
		
		if (!bTemp5621_2)
		{
			return KStream.theEmptyStream;
		}
		else
		{
			
			rslt = null;
			rslt = (GenerateCsharpForSwitch( env.adjoin((Frame)(object) matchresult),  globals));
			bTemp5621_2 = (object)rslt != (object)KStream.theEmptyStream;
			
			if (!bTemp5621_2)
			{
				rslt = KStream.theEmptyStream;
			}
			else if ((bool) rslt.isSingletonStream())
			{
				bTemp5621_2 = (object)rslt != (object)Globals.FALSE;
				if (bTemp5621_2)
				{
					rslt = matchresult;
				}
				else
				{
					rslt = KStream.theEmptyStream;
				} // if else
				
			}
			else
			{
				rslt = rslt.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 6, new object[]{matchresult}));
			} // if else
			
			return rslt;
		} // if else
	}

	public Flowable GenerateCsharpForSwitch(  Environment env,  Globals globals)
	{
		return env.lookupVariable(SymbolCatalog.SymbolGenerateCsharp);
	}

	/// <summary>
	/// Binds the switch expression to Expr; always succeeds.
	/// </summary>
	public Flowable BindSwitchExpr(  Sexp exp,  Frame cframe,  Environment env,  Globals globals)
	{
		cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolExpr, (Flowable) exp));
		return cframe;
	}

	/// <summary>
	/// Keeps the first Case as matched and replaces the second with a dead-code warning from
	/// LogAndGetEwi, followed by a Rem-wrapped copy of the duplicate. Example: cases (Case(1, s1),
	/// Case(1, s2)) become (Case(1, s1), warning, Rem(Case(1, s2))). With Case(1, 2, s2) as the
	/// second case, C22 holds 2, so the output has Rem(Case(1, Seq())) and then Case(2, s2).
	/// </summary>
	public Flowable BuildSwitchResult(  Environment env,  Globals globals)
	{
		Flowable firstCase = env.lookupVariable(SymbolCatalog.SymbolCase).apply(env.lookupVariable(SymbolCatalog.SymbolC11).crossAppend(env.lookupVariable(SymbolCatalog.SymbolCondition).crossCons(env.lookupVariable(SymbolCatalog.SymbolC12).crossAppend(env.lookupVariable(SymbolCatalog.SymbolStat1).crossCons((Flowable) Compound.nil)))), (Flowable) null, globals);

		// The short form is used only when C21 and C22 are both empty segments, that is, when the
		// second Case held just the shared condition and Stat2.
		bool otherLabelsEmpty = (object)env.lookupVariable(SymbolCatalog.SymbolEmptySegmentQ).apply(env.lookupVariable(SymbolCatalog.SymbolC21).crossCons((Flowable) Compound.nil), (Flowable) null, globals).getHead() != (object)Globals.FALSE
			&& (object)env.lookupVariable(SymbolCatalog.SymbolEmptySegmentQ).apply(env.lookupVariable(SymbolCatalog.SymbolC22).crossCons((Flowable) Compound.nil), (Flowable) null, globals).getHead() != (object)Globals.FALSE;

		// Built on both paths, so LogAndGetEwi runs once per call of this method.
		Flowable deadCodeWarning = env.lookupVariable(SymbolCatalog.SymbolLogAndGetEwi).apply(env.lookupVariable(SymbolCatalog.SymbolLogmDeadcode).crossCons(((Sexp) AtomLiterals.CaseAtom).crossCons(((Sexp) AtomLiterals.SwitchAtom).crossCons((Flowable) Compound.nil))), (Flowable) null, globals);

		Flowable secondCase;
		if (!otherLabelsEmpty)
		{
			Flowable commentedCase = env.lookupVariable(SymbolCatalog.SymbolRem).apply(env.lookupVariable(SymbolCatalog.SymbolCase).apply(env.lookupVariable(SymbolCatalog.SymbolCondition).crossCons(env.lookupVariable(SymbolCatalog.SymbolSeqKeyword).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
			// The second Case keeps its other labels C21 and C22 and its statement Stat2 but drops
			// the shared condition.
			Flowable remainingCase = env.lookupVariable(SymbolCatalog.SymbolCase).apply(env.lookupVariable(SymbolCatalog.SymbolC21).crossAppend(env.lookupVariable(SymbolCatalog.SymbolC22).crossAppend(env.lookupVariable(SymbolCatalog.SymbolStat2).crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
			secondCase = env.lookupVariable(SymbolCatalog.SymbolSegment).apply(deadCodeWarning.crossCons(commentedCase.crossCons(remainingCase.crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
		}
		else
		{
			Flowable commentedCase = env.lookupVariable(SymbolCatalog.SymbolRem).apply(env.lookupVariable(SymbolCatalog.SymbolCase).apply(env.lookupVariable(SymbolCatalog.SymbolCondition).crossCons(env.lookupVariable(SymbolCatalog.SymbolStat2).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
			secondCase = env.lookupVariable(SymbolCatalog.SymbolSegment).apply(deadCodeWarning.crossCons(commentedCase.crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
		}

		// secondCase is itself a segment spliced in by crossAppend, so its two or three items sit
		// between C2 and C3 as separate cases.
		Flowable cases = env.lookupVariable(SymbolCatalog.SymbolSegment).apply(env.lookupVariable(SymbolCatalog.SymbolC1).crossAppend(firstCase.crossCons(env.lookupVariable(SymbolCatalog.SymbolC2).crossAppend(secondCase.crossAppend(env.lookupVariable(SymbolCatalog.SymbolC3).crossAppend((Flowable) Compound.nil))))), (Flowable) null, globals);
		return env.lookupVariable(SymbolCatalog.SymbolSwitch).apply(env.lookupVariable(SymbolCatalog.SymbolExpr).crossCons(cases.crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
	}
}
}
