/*
 * Packs several pattern-matching rule bodies into one closure type, with closureid choosing which
 * one runs when the closure is applied. For each id, apply matches the argument list against a
 * pattern. That gives a Frame of bindings, or KStream.theEmptyStream on failure. The frame is
 * adjoined to the captured environment, and the body runs there, reading and setting shared
 * variables such as ResultSymbol, AvoidCutNamespacesSymbol and the namespace lists. VerifyMember
 * builds closures 4 and 6 and hands them to the environment's try-catch: closure 4 walks the
 * implemented interfaces through closure 5, and closure 6 reports errors. Callbacks from flatmap
 * and lazy promises come back through call, whose labels resume matching or evaluate conditions.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvu_obnftqbdft_svmft_mtq
{
	using SymbolCatalog = global::SymbolCatalog;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using System;
	using System.Runtime;
	using UpgradeSymbolTable = Zenletia.VBUpgrade.Namespaces.UpgradeSymbolTable;

	/// <summary>
	/// Each instance carries one rule id in closureid. Instances built inside the body methods
	/// capture the caller's environment, so variables defined there, such as ResultSymbol, are
	/// shared between the nested closures.
	/// </summary>
	[Serializable]
	public class CutNamespacesRuleClosure:ClosureAtom
	{
		/// <summary>
		/// The globals argument is not stored; only the environment goes to the base class, and the
		/// id selects the rule.
		/// </summary>
		public CutNamespacesRuleClosure(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}
	
		public int closureid = 0;
	
        /// <summary>
        /// Returns the rule's value. For ids 1 and 2 under the CallxOperatorSymbol call mode, it
        /// returns a stream with one value per frame. When a match fails, exp decides the outcome:
        /// an empty stream under CallxOperatorSymbol, exp itself when it is a SymbolAtom, otherwise
        /// OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable result = null;
			Flowable temp = null;
	
			switch (closureid)
			{
			case 6:
				temp = this.MatchExceptionArgs(args, this.env,globals);
				if (temp != KStream.theEmptyStream)
				{
					result = this.ReportVerifyError(this.env.adjoin((Frame)temp.getHead()), globals);
				}
				break;
			case 5:
				temp = this.MatchImplementTypeArgs(args, this.env,globals);
				if (temp != KStream.theEmptyStream)
				{
					result = this.CheckImplementType(this.env.adjoin((Frame)temp.getHead()), globals);
				}
				break;
			case 4:
				// Rule 4 takes no arguments, so only the empty list matches; a non-empty list
				// falls through to the failure handling below.
				if (args == Compound.nil)
				{
					temp = PairFrame.nil;
					result = this.TryBody(this.env.adjoin((Frame)temp.getHead()), globals);
				}
				else
				{
					temp = KStream.theEmptyStream;
				}
				break;
			case 3:
				temp = this.MatchMemberNameArgs(args, this.env,globals);
				if (temp != KStream.theEmptyStream)
				{
					result = this.VerifyMember(this.env.adjoin((Frame)temp.getHead()), globals);
				}
				break;
			case 2:
				temp = this.MatchNamespaceClassArgs(args, this.env,globals);
				if (temp != KStream.theEmptyStream)
				{
					// Outside the CallxOperatorSymbol mode only the first frame is used. In that
					// mode flatmap feeds every frame, one per occurrence of the namespace in the
					// segment, back through call label 2.
					if (exp != SymbolCatalog.CallxOperatorSymbol)
					{
						result = this.NamespaceNotInSegment(this.env.adjoin((Frame)temp.getHead()), globals);
					}
					else
					{
						result = temp.flatmap((InternalFunction)new GenericInternalFunction(this,2,new Object[] {globals}));
					}
				}
				break;
			case 1:
				// MatchAnyoneArgs never yields the empty stream, so rule 1 matches any argument
				// list and acts as a fallback that answers FALSE.
				temp = this.MatchAnyoneArgs(args, this.env,globals);
				if (temp != KStream.theEmptyStream)
				{
					if (exp != SymbolCatalog.CallxOperatorSymbol)
					{
						result = this.AnyoneBody(this.env.adjoin((Frame)temp.getHead()), globals);
					}
					else
					{
						result = temp.flatmap((InternalFunction)new GenericInternalFunction(this,0,new Object[] {globals}));
					}
				}
				break;
			case 0:
				temp = this.MatchNamespaceArgs(args, this.env,globals);
				if (temp != KStream.theEmptyStream)
				{
					result = this.AddNamespaceToUse(this.env.adjoin((Frame)temp.getHead()), globals);
				}
				break;
			}
	
			// temp stays null for an id outside 0 to 6, so such an id skips this block and returns
			// null.
			if (temp == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallxOperatorSymbol)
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
		/// The copy keeps the rule id but captures the given environment; passing null globals has
		/// no effect because the constructor ignores that argument.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new CutNamespacesRuleClosure( this.closureid, env,null);
		}
		/// <summary>
		/// Continuation entry for GenericInternalFunction and GenericPromise. The label picks the
		/// step, and state holds the values captured when the callback was created, in the order
		/// each caller packed them.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
	
			switch (label)
			{
			case 4:
				result = this.CheckImplementTypeAlternative(arg, (Environment)state[0], (Globals)state[1]);
				break;
			case 3:
				result = this.ReduceCondition(arg, (Environment)state[0], (Globals)state[1]);
				break;
			case 2:
				// addjoinresult is a static field on InternalFunction, written here and read on
				// the next line.
				InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
				result = this.NamespaceNotInSegment(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 1:
				// Resumes segment matching one element past the position saved in state[0]. It
				// keeps the original segment start and the frame without N1, so a fresh N1 prefix
				// is built.
				result = this.MatchSegmentFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 0:
				InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
				result = this.AnyoneBody(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			}
	
			return result;
		}
		/// <summary>
		/// Succeeds only for exactly one argument, which is bound to MemberNameSymbol.
		/// </summary>
		public Flowable MatchMemberNameArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
		
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.MemberNameSymbol, exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Result starts FALSE, and only CheckImplementType sets it TRUE. The try-catch runs
		/// closure 4 as the body and closure 6 as the handler; both share env, so the
		/// MemberNameSymbol binding is visible to them.
		/// </summary>
		public Flowable VerifyMember(Environment env, Globals globals)
		{
			env.defineVariable(SymbolCatalog.ResultSymbol, Globals.FALSE).forceAllSolutions();

			env.lookupVariable(SymbolCatalog.TryCatchSymbol).apply(new CutNamespacesRuleClosure(4, env, globals).crossCons(new CutNamespacesRuleClosure(6, env, globals).crossCons(Compound.nil)), null, globals).forceAllSolutions();	
			return env.lookupVariable(SymbolCatalog.ResultSymbol);
		}
	
		/// <summary>
		/// Matches exactly two arguments, the exception message and the stack trace, as passed to
		/// the handler.
		/// </summary>
		public Flowable MatchExceptionArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.ExceptionMessageSymbol, exp.car));
				exp = exp.cdr;				
				frame = frame.addBinding(new Binding(SymbolCatalog.StacktraceSymbol, exp.car));
				exp = exp.cdr;
				return frame;
			}
			return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Writes the error message for the current member through WcSymbol and returns nil without
		/// touching ResultSymbol.
		/// </summary>
		public Flowable ReportVerifyError(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.WcSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(UpgradeSymbolTable.ErrorVerifyMessage.crossCons(env.lookupVariable(SymbolCatalog.MemberNameSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();	
			return Compound.nil;
		}
	
		public Flowable TryBody(Environment env, Globals globals)
		{
			return CheckImplementedInterfaces(env, globals);
		}
	
		/// <summary>
		/// AvoidCutNamespacesSymbol is forced TRUE while closure 5 is mapped over each implemented
		/// interface type, then restored from the temporary copy. The return value is that of the
		/// restoring set.
		/// </summary>
		public Flowable CheckImplementedInterfaces(Environment env, Globals globals)
		{
			env.defineVariable(SymbolCatalog.TmpAvoidCutNamespacesSymbol, env.lookupVariable(SymbolCatalog.AvoidCutNamespacesSymbol)).forceAllSolutions();

			env.setVariable(SymbolCatalog.AvoidCutNamespacesSymbol, Globals.TRUE).forceAllSolutions();

			env.lookupVariable(SymbolCatalog.MapSegmentSymbol).apply(new CutNamespacesRuleClosure(5, env, globals).crossCons(MUtils.the_sexecuting(SymbolCatalog.CurrentImplementsSymbol, env.lookupVariable(SymbolCatalog.InterfacesManagerSymbol)).crossCons(Compound.nil)), null, globals).forceAllSolutions();	
			return env.setVariable(SymbolCatalog.AvoidCutNamespacesSymbol, env.lookupVariable(SymbolCatalog.TmpAvoidCutNamespacesSymbol));
		}
	
		public Flowable MatchImplementTypeArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.CurrentImplementTypeSymbol, exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Asks the symbol table for the member's type in the current implemented type, first with
		/// the FALSE flag. The comparison with AmpUnresolvedTypeSymbol is inverted, so temp2 is
		/// TRUE when a type was found. Example: the FALSE lookup is unresolved, so temp2 is FALSE
		/// and label 4 retries with TRUE; if that finds a type, the condition is TRUE and
		/// ResultSymbol becomes TRUE. If both lookups fail, the method returns TRUE but leaves
		/// ResultSymbol unchanged.
		/// </summary>
		public Flowable CheckImplementType(Environment env, Globals globals)
		{
			Flowable temp, temp2;

			if ((env.lookupVariable(SymbolCatalog.EqualSymbol).apply(MUtils.the_sexecuting(SymbolCatalog.GetDotTypeSymbol, env.lookupVariable(SymbolCatalog.SymbolTableSymbol)).apply(env.lookupVariable(SymbolCatalog.CurrentImplementTypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.AmpIdSymbol).apply(env.lookupVariable(SymbolCatalog.MemberNameSymbol).crossCons(Compound.nil), null, globals).crossCons(Globals.FALSE.crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.AmpUnresolvedTypeSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals)).getHead() != Globals.FALSE)
			{
				temp = Globals.FALSE;
				temp2 = temp;
			}
			else
			{
				temp2 = Globals.TRUE;
			}

			if (temp2.flatmap((InternalFunction)
			new GenericInternalFunction(this,4,new Object[] {env,globals})).getHead() == Globals.FALSE)
			{
				return Globals.TRUE;
			}
			else
			{
				return env.setVariable(SymbolCatalog.ResultSymbol, Globals.TRUE);
			}
		}
	
		/// <summary>
		/// Acts as a short-circuit OR. A non-FALSE first result is returned as is, and only FALSE
		/// triggers the second lookup with the TRUE flag. Symbolic values are rejected because the
		/// condition has to reduce to a constant.
		/// </summary>
		public Flowable CheckImplementTypeAlternative(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			if (arg == Globals.FALSE)
			{
				Flowable temp, temp2;

				if ((env.lookupVariable(SymbolCatalog.EqualSymbol).apply(MUtils.the_sexecuting(SymbolCatalog.GetDotTypeSymbol, env.lookupVariable(SymbolCatalog.SymbolTableSymbol)).apply(env.lookupVariable(SymbolCatalog.CurrentImplementTypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.AmpIdSymbol).apply(env.lookupVariable(SymbolCatalog.MemberNameSymbol).crossCons(Compound.nil), null, globals).crossCons(Globals.TRUE.crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.AmpUnresolvedTypeSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals)).getHead() != Globals.FALSE)
				{
					temp = Globals.FALSE;
					temp2 = temp;
				}
				else
				{
					temp2 = Globals.TRUE;
				}

				return temp2.flatmap((InternalFunction)
				new GenericInternalFunction(this,3,new Object[] {env,globals}));	
			}
			return arg;
		}
	
		/// <summary>
		/// Final step of the OR: passes a constant result through and rejects symbolic values.
		/// </summary>
		public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals)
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
		/// Matches exactly three arguments: namespace, class and a segment atom. A shorter or
		/// longer list, or a non-segment third argument, gives the empty stream.
		/// </summary>
		public Flowable MatchNamespaceClassArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			
			if (exp != Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.NamespaceSymbol, exp.car));
				exp = exp.cdr;			
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (exp != Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.ClassSymbol, exp.car));
				exp = exp.cdr;			
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return this.MatchNamespaceSegment(exp.car, frame, env, globals);
			}
			return KStream.theEmptyStream;
		}
	
		public Flowable MatchNamespaceSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return this.MatchSegmentStart(((SegmentAtom)exp).segmentValue(), cframe, env,globals);
			}
			return KStream.theEmptyStream;
		}
	
		public Flowable MatchSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchSegmentFrom(exp, exp, cframe, env,globals);
		}
	
		/// <summary>
		/// Scans exp for the next element equal to the namespace. N1 is bound to the segment from
		/// iseg up to the current position. Because the SegmentAtom object is shared with the
		/// frame, each setEnd also widens the N1 already bound. Example: for segment (A B C) and
		/// namespace B, A is skipped and N1 is (A); B matches and N2 becomes (C). The promise then
		/// resumes from (C), N1 grows to (A B) and then (A B C), and the stream ends empty.
		/// </summary>
		public Flowable MatchSegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame contextframe = cframe;
			Flowable result = null;
			SegmentAtom accumulatingSegment = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding(SymbolCatalog.N1Symbol, accumulatingSegment));
			while (exp != Compound.nil)
			{
				// On a match, the found frame is returned interleaved with a lazy promise for
				// later matches, so the remaining occurrences are found only when the stream is
				// consumed.
				if ((result = this.MatchNamespaceElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable found = result;
					return found.interleave(new GenericPromise(this,1,new Object[] { exp,iseg,contextframe,env,globals}));
				}
				else
				{
					exp = exp.cdr;
					accumulatingSegment.setEnd(exp);
				}
			}
			// Reached only with exp nil, so this returns the empty stream and ends the sequence of
			// matches.
			return this.MatchNamespaceElement(exp, cframe, env, globals);
		}
	
		/// <summary>
		/// Compares with equalp against the NamespaceSymbol binding that MatchNamespaceClassArgs
		/// adds before the segment is scanned.
		/// </summary>
		public Flowable MatchNamespaceElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && cframe.getBinding(SymbolCatalog.NamespaceSymbol).firstValue().equalp(exp.car))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.BindSegmentRest(exp, exp, cframe, env, globals);
		}
	
		/// <summary>
		/// N2 holds everything after the matched namespace element, up to the end of the segment.
		/// </summary>
		public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.N2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
	
		/// <summary>
		/// Builds the string namespace, DotSeparator, class and checks whether N1 followed by N2
		/// includes it. That list is the original segment minus this namespace occurrence. The
		/// result is negated, so TRUE means the qualified name is absent.
		/// </summary>
		public Flowable NamespaceNotInSegment(Environment env, Globals globals)
		{
			Flowable temp, temp2;

			if ((env.lookupVariable(SymbolCatalog.SegmentIncludesSymbol).apply(env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.NamespaceSymbol).crossCons(UpgradeSymbolTable.DotSeparator.crossCons(env.lookupVariable(SymbolCatalog.ClassSymbol).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.N1Symbol).crossAppend(env.lookupVariable(SymbolCatalog.N2Symbol).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE))
			{
				temp = Globals.FALSE;
				temp2 = temp;
			}
			else
			{
				temp2 = Globals.TRUE;
			}
			
			return temp2;
		}
	
		public Flowable MatchAnyoneArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			
			return BindAnyone(exp, exp, frame, env,globals);
		}
	
		/// <summary>
		/// Binds AnyoneSymbol to the whole argument list as a segment from exp to the end, so this
		/// match cannot fail.
		/// </summary>
		public Flowable BindAnyone(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.AnyoneSymbol, new SegmentAtom(exp, Compound.nil)));
		}
	
		public Flowable AnyoneBody(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}
	
		/// <summary>
		/// Succeeds only for a single argument, which is bound to NamespaceSymbol.
		/// </summary>
		public Flowable MatchNamespaceArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.NamespaceSymbol, exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Appends the namespace to ListOfNamespacesToUseSymbol, and the ReverseStringsSymbol
		/// result for it to the reversed list, rebuilding each list through SegmentSymbol. The
		/// value returned is that of the second set.
		/// </summary>
		public Flowable AddNamespaceToUse(Environment env, Globals globals)
		{
			env.setVariable(SymbolCatalog.ListOfNamespacesToUseSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.ListOfNamespacesToUseSymbol).crossAppend(env.lookupVariable(SymbolCatalog.NamespaceSymbol).crossCons(Compound.nil)), null, globals)).forceAllSolutions();

			return env.setVariable(SymbolCatalog.ListOfNamespacesToUseReversedSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.ListOfNamespacesToUseReversedSymbol).crossAppend(env.lookupVariable(SymbolCatalog.ReverseStringsSymbol).apply(env.lookupVariable(SymbolCatalog.NamespaceSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals));		
		}
	}
}
