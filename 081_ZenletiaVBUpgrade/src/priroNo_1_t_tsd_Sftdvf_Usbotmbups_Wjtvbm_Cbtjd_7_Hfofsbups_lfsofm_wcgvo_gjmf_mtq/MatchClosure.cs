/*
 * MatchClosure implements ten rule clauses, picked by closureid. Each clause matches the argument
 * list by shape: empty, exactly one item, first item plus rest, or three items plus rest. It binds
 * the parts in a fresh frame, adjoins that frame to the captured environment, and evaluates a body
 * that assembles a new expression through functions looked up in that environment. Clauses 6 and 2
 * define GetParmKeyword (clauses 7, 8, 9) or GetArgsKeyword (clauses 3, 4, 5) in their adjoined
 * environment, apply them over the remaining arguments, and wrap the result in a CallMarker form
 * around FileCloseFunction or FileOpenFunction. When apply receives CallXOperatorKeyword as exp,
 * the match stream is flatmapped through call, which re-enters the same bodies by label. Constant
 * sub-lists are built once and kept in VbSymbolTable's shared PendingCompound fields.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_wcgvo_gjmf_mtq
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.exceptions;
	
	
	
	/// <summary>
	/// Holds no state beyond closureid and the environment handed to the ClosureAtom base; apply
	/// reads closureid on every call to pick the clause.
	/// </summary>
	[System.Serializable()]
	public class MatchClosure : ClosureAtom
	{
		/// <summary>
		/// Clause selector for apply, handled values 0 to 9; ExpandNestedLists installs 7, 8, 9
		/// under GetParmKeyword and InstallAndRunSequence installs 3, 4, 5 under GetArgsKeyword.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored; apply and call receive globals again on every
		/// invocation, which is why getcopy can pass null.
		/// </summary>
		public MatchClosure(int cid, Environment env, Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Continuation used by the flatmaps in apply. label picks the body: 0
		/// EvaluateSingletonSegment, 1 InstallAndRunSequence, 2 BuildSegmentList, 3
		/// ExpandNestedLists. arg's head is one matched frame from the stream, and state[0] is the
		/// Globals packed into the GenericInternalFunction, so each matched frame gets its own
		/// adjoined environment.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			
			switch (label)
			{
				
				case 3: 
					
					// The adjoined environment is parked in the static
					// InternalFunction.addjoinresult before use, so after this line that shared
					// field holds the environment of the most recent clause entry.
					InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					
					result = ExpandNestedLists(InternalFunction.addjoinresult, ((Globals) state[0]));
					break;
				
				
				
				case 2: 
					
					InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					
					result = BuildSegmentList(InternalFunction.addjoinresult, ((Globals) state[0]));
					break;
				
				
				
				case 1: 
					
					InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					
					result = InstallAndRunSequence(InternalFunction.addjoinresult, ((Globals) state[0]));
					break;
				
				
				
				case 0: 
					
					InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					
					result = EvaluateSingletonSegment(InternalFunction.addjoinresult, ((Globals) state[0]));
					break;
				
				
				
			}
			
			
			return result;
		}
		
		/// <summary>
		/// Runs clause closureid against args. Matchers return a Frame on success or
		/// KStream.theEmptyStream on failure; a frame is adjoined to env and the clause body
		/// evaluated. exp selects the result mode: CallXOperatorKeyword asks for a stream, and a
		/// failed match then yields the empty stream. Otherwise a symbol exp is returned unchanged
		/// on failure, and any other exp raises OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable evaled = null;
			
			switch (closureid)
			{
				
				// Clause 9: the first argument goes to HandleShortKeyword and the remaining ones,
				// as a segment, to RestKeyword; only an empty list fails. Its body feeds the rest
				// back into GetParmKeyword.
				case 9: 
					evaled = MatchItemAndRemainder(args, env, globals);
					
					if (evaled != KStream.theEmptyStream)
					{
						// Outside stream mode only the head frame of the match is used; in stream
						// mode every frame goes through call with label 2, which runs the same
						// BuildSegmentList body.
						if (exp != PrintSymbols.CallXOperatorKeyword)
						{
							result = BuildSegmentList(env.adjoin((Frame) (object) evaled.getHead()), globals);
						}
						else
						{
							result = evaled.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
						}
					}
					
					break;
				
				
				
				// Clause 8 needs exactly one argument: (h) binds HandleShortKeyword to h, while ()
				// and (h k) fail.
				case 8: 
					evaled = MatchSingleItem(args, env, globals);
					
					if (evaled != KStream.theEmptyStream)
					{
						
						result = WrapSingleItem(env.adjoin((Frame) (object) evaled.getHead()), globals);
					}
					
					break;
				
				
				
				// Clause 7 accepts only the empty argument list and uses the empty PairFrame as
				// its frame, so the body adds no bindings; any other list sets evaled to the empty
				// stream to mark failure.
				case 7: 
					
					if (args == Compound.nil)
					{
						evaled = PairFrame.nil;
						result = ReturnEmptyList(env.adjoin((Frame) (object) evaled.getHead()), globals);
					}
					else
					{
						evaled = KStream.theEmptyStream;
					}
					
					break;
				
				
				
				// Clause 5: exactly one argument, bound to ArgKeyword; the body chooses between
				// the missing marker and a converted value.
				case 5: 
					evaled = MatchSingleBinding(args, env, globals);
					
					if (evaled != KStream.theEmptyStream)
					{
						
						result = EvaluateSingleton(env.adjoin((Frame) (object) evaled.getHead()), globals);
					}
					
					break;
				
				
				
				// Clause 4: first argument to ArgKeyword, the rest as a segment under RestKeyword;
				// stream mode flatmaps with label 0 into EvaluateSingletonSegment.
				case 4: 
					evaled = MatchItemWithRest(args, env, globals);
					
					if (evaled != KStream.theEmptyStream)
					{
						if (exp != PrintSymbols.CallXOperatorKeyword)
						{
							result = EvaluateSingletonSegment(env.adjoin((Frame) (object) evaled.getHead()), globals);
						}
						else
						{
							result = evaled.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
						}
					}
					
					break;
				
				
				
				// Clause 3 accepts only the empty list; its body returns an empty segment, which
				// ends the GetArgsKeyword recursion.
				case 3: 
					
					if (args == Compound.nil)
					{
						evaled = PairFrame.nil;
						result = ReturnEmptyListStream(env.adjoin((Frame) (object) evaled.getHead()), globals);
					}
					else
					{
						evaled = KStream.theEmptyStream;
					}
					
					break;
				
				
				
				// Clause 6: first argument to HandleKeyword, remaining ones to RestKeyword; stream
				// mode flatmaps with label 3 into ExpandNestedLists.
				case 6: 
					evaled = MatchLeadingItem(args, env, globals);
					
					if (evaled != KStream.theEmptyStream)
					{
						if (exp != PrintSymbols.CallXOperatorKeyword)
						{
							result = ExpandNestedLists(env.adjoin((Frame) (object) evaled.getHead()), globals);
						}
						else
						{
							result = evaled.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
						}
					}
					
					break;
				
				
				
				// Clause 2 needs at least three arguments, taken as pathname, mode and handle in
				// that order, with any further ones kept as FileModifiersKeyword; stream mode
				// flatmaps with label 1.
				case 2: 
					evaled = MatchThreeItems(args, env, globals);
					
					if (evaled != KStream.theEmptyStream)
					{
						if (exp != PrintSymbols.CallXOperatorKeyword)
						{
							result = InstallAndRunSequence(env.adjoin((Frame) (object) evaled.getHead()), globals);
						}
						else
						{
							result = evaled.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
						}
					}
					
					break;
				
				
				
				// Clauses 1 and 0 take no arguments and return a fixed Dot form of OpenShareName
				// with LockWriteName or LockReadName respectively.
				case 1: 
					
					if (args == Compound.nil)
					{
						evaled = PairFrame.nil;
						result = ConsTwoSegments(env.adjoin((Frame) (object) evaled.getHead()), globals);
					}
					else
					{
						evaled = KStream.theEmptyStream;
					}
					
					break;
				
				
				
				case 0: 
					
					if (args == Compound.nil)
					{
						evaled = PairFrame.nil;
						result = ConsSegmentAndItem(env.adjoin((Frame) (object) evaled.getHead()), globals);
					}
					else
					{
						evaled = KStream.theEmptyStream;
					}
					
					break;
				
				
				
			}
			
			
			// Reached when the chosen matcher failed. Stream mode is tested first, so even a
			// symbol exp yields the empty stream there rather than itself.
			if (evaled == KStream.theEmptyStream)
			{
				if (exp == PrintSymbols.CallXOperatorKeyword)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					// With neither stream mode nor a symbol to fall back on, the failed match is
					// reported with exp as the offending value.
					throw new OutOfTheLanguageException(exp);
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Rebinds the same clause id to another environment; passing null for globals is harmless
		/// because the constructor discards it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new MatchClosure(closureid, env, null);
		}
		
		/// <summary>
		/// For (h a b) the frame ends with HandleKeyword = h and RestKeyword = segment (a b); an
		/// empty list fails with the empty stream.
		/// </summary>
		public Flowable MatchLeadingItem(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(PrintSymbols.HandleKeyword, ((Flowable) exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			// exp was already advanced past the head, so both the segment start and iseg point at
			// the remaining arguments.
			return BindTailSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Cannot fail: the remainder, even when empty, becomes a SegmentAtom running from exp up
		/// to nil, and the extended frame is returned as the match result.
		/// </summary>
		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(PrintSymbols.RestKeyword, new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		
		/// <summary>
		/// Body of clause 6. Defines GetParmKeyword three times in the adjoined environment, in the
		/// order 7 (empty list), 8 (one item), 9 (item plus rest). Each definition is forced before
		/// the lookups below run, then the close call is assembled.
		/// </summary>
		public Flowable ExpandNestedLists(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(PrintSymbols.GetParmKeyword, new MatchClosure(7, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(PrintSymbols.GetParmKeyword, new MatchClosure(8, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(PrintSymbols.GetParmKeyword, new MatchClosure(9, env, globals))).forceAllSolutions();
			
			// The (FALSE FileCloseFunction) list is built on first use and cached in the shared
			// PendingCompound18 field, so later calls reuse the same instance.
			Compound closeCall = VbSymbolTable.PendingCompound18 ?? (VbSymbolTable.PendingCompound18 = new Compound((Sexp) Globals.FALSE, new Compound((Sexp) VbSymbolTable.FileCloseFunction, (Compound) Compound.nil)));
			
			// CallMarker receives two items: IdMarker of the CutUnsecureNamespaceKeyword result
			// for the close list, and ParamMarker of GetParmKeyword applied to the handle followed
			// by the rest. For handle h and rest (a b), GetParmKeyword receives (h a b), since
			// crossCons prepends one value and crossAppend adds the segment's elements.
			return env.lookupVariable(PrintSymbols.CallMarker).apply(env.lookupVariable(PrintSymbols.IdMarker).apply(env.lookupVariable(PrintSymbols.CutUnsecureNamespaceKeyword).apply(closeCall, null, globals).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(PrintSymbols.ParamMarker).apply(env.lookupVariable(PrintSymbols.GetParmKeyword).apply(env.lookupVariable(PrintSymbols.HandleKeyword).crossCons(env.lookupVariable(PrintSymbols.RestKeyword).crossAppend((Flowable) Compound.nil)), null, globals).crossAppend((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Same shape as MatchLeadingItem, but binds HandleShortKeyword, the name read by the
		/// GetParmKeyword bodies.
		/// </summary>
		public Flowable MatchItemAndRemainder(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(PrintSymbols.HandleShortKeyword, ((Flowable) exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return BindSegmentAfterItem(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// BuildSegmentList passes this rest segment back into GetParmKeyword, so each step
		/// consumes one argument until the list is empty, which among the three GetParmKeyword
		/// clauses only clause 7 accepts.
		/// </summary>
		public Flowable BindSegmentAfterItem(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(PrintSymbols.RestKeyword, new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		
		/// <summary>
		/// Converts the head with ResConverter and joins it via ConsSegmentKeyword with the
		/// GetParmKeyword result for the rest, so (a b c) yields the converted a ahead of whatever
		/// GetParmKeyword returns for (b c).
		/// </summary>
		public Flowable BuildSegmentList(Environment env, Globals globals)
		{
			return env.lookupVariable(PrintSymbols.ConsSegmentKeyword).apply(env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.HandleShortKeyword).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(PrintSymbols.GetParmKeyword).apply(env.lookupVariable(PrintSymbols.RestKeyword).crossAppend((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Both a non-nil list and a nil tail are required, so () and (a b) fail and only
		/// one-element lists bind.
		/// </summary>
		public Flowable MatchSingleItem(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(PrintSymbols.HandleShortKeyword, ((Flowable) exp.car)));
				return cframe;
			}
			
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Wraps the single converted item through ConsSegmentKeyword, giving the same list shape
		/// that BuildSegmentList produces.
		/// </summary>
		public Flowable WrapSingleItem(Environment env, Globals globals)
		{
			return env.lookupVariable(PrintSymbols.ConsSegmentKeyword).apply(env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.HandleShortKeyword).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Body of clause 7: an empty segment, the base case of the GetParmKeyword recursion.
		/// </summary>
		public Flowable ReturnEmptyList(Environment env, Globals globals)
		{
			return env.lookupVariable(PrintSymbols.SegmentKeyword).apply(((Compound) Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Binds the leading arguments one at a time, failing with the empty stream as soon as the
		/// list runs out. (p m h x) binds PathnameKeyword = p, ModeKeyword = m, HandleKeyword = h,
		/// then FileModifiersKeyword = segment (x).
		/// </summary>
		public Flowable MatchThreeItems(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(PrintSymbols.PathnameKeyword, ((Flowable) exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(PrintSymbols.ModeKeyword, ((Flowable) exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// A two-argument list passes the first two steps and fails here.
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(PrintSymbols.HandleKeyword, ((Flowable) exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return BindThreeItemsRemainder(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Always succeeds; with exactly three arguments FileModifiersKeyword becomes an empty
		/// segment.
		/// </summary>
		public Flowable BindThreeItemsRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(PrintSymbols.FileModifiersKeyword, new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		
		/// <summary>
		/// Body of clause 2. Installs the GetArgsKeyword clauses 3, 4, 5, converts the trailing
		/// modifiers into ArgsResultKeyword, and resolves the open function name into
		/// FuncNameKeyword. When GenerateCsharpFlag is set, it then rewrites ArgsResultKeyword
		/// according to its length before building the call. ArgsResultKeyword must be defined
		/// before the length checks read it, and rewritten before the final form reads it.
		/// </summary>
		public Flowable InstallAndRunSequence(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(PrintSymbols.GetArgsKeyword, new MatchClosure(3, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(PrintSymbols.GetArgsKeyword, new MatchClosure(4, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(PrintSymbols.GetArgsKeyword, new MatchClosure(5, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(PrintSymbols.ArgsResultKeyword, env.lookupVariable(PrintSymbols.GetArgsKeyword).apply(env.lookupVariable(PrintSymbols.FileModifiersKeyword).crossAppend((Flowable) Compound.nil), null, globals))).forceAllSolutions();
			
			// Cached like the close list in ExpandNestedLists; FuncNameKeyword keeps the
			// CutUnsecureNamespaceKeyword result, which the final form wraps in IdMarker.
			Compound openCall = VbSymbolTable.PendingCompound20 ?? (VbSymbolTable.PendingCompound20 = new Compound((Sexp) Globals.FALSE, new Compound((Sexp) VbSymbolTable.FileOpenFunction, (Compound) Compound.nil)));
			((Sexp) env.defineVariable(PrintSymbols.FuncNameKeyword, env.lookupVariable(PrintSymbols.CutUnsecureNamespaceKeyword).apply(openCall, null, globals))).forceAllSolutions();
			
			Flowable outcome;
			// Any head other than FALSE counts as set. When the flag is FALSE, ArgsResultKeyword
			// stays exactly as converted and outcome is just TRUE.
			if (env.lookupVariable(PrintSymbols.GenerateCsharpFlag).getHead() != Globals.FALSE)
			{
				// Each branch recomputes SegmentLengthKeyword of ArgsResultKeyword and compares it
				// via EqualsSymbol with a constant; the first comparison whose head is not FALSE
				// wins.
				if (env.lookupVariable(PrintSymbols.EqualsSymbol).apply(env.lookupVariable(PrintSymbols.SegmentLengthKeyword).apply(env.lookupVariable(PrintSymbols.ArgsResultKeyword).crossCons((Flowable) Compound.nil), null, globals).crossCons(((Sexp) VbSymbolTable.ZeroValue).crossCons((Flowable) Compound.nil)), null, globals).getHead() != Globals.FALSE)
				{
					Compound openAccess = VbSymbolTable.PendingCompound30 ?? (VbSymbolTable.PendingCompound30 = new Compound((Sexp) VbSymbolTable.OpenAccessName, (Compound) Compound.nil));
					Compound defaultValue = VbSymbolTable.PendingCompound19 ?? (VbSymbolTable.PendingCompound19 = new Compound((Sexp) VbSymbolTable.DefaultName, (Compound) Compound.nil));
					Compound openShare = VbSymbolTable.PendingCompound26 ?? (VbSymbolTable.PendingCompound26 = new Compound((Sexp) VbSymbolTable.OpenShareName, (Compound) Compound.nil));
					
					Flowable accessArg = env.lookupVariable(PrintSymbols.DotMarker).apply(env.lookupVariable(PrintSymbols.IdMarker).apply(openAccess, null, globals).crossCons(env.lookupVariable(PrintSymbols.IdMarker).apply(defaultValue, null, globals).crossCons((Flowable) Compound.nil)), null, globals);
					Flowable shareArg = env.lookupVariable(PrintSymbols.DotMarker).apply(env.lookupVariable(PrintSymbols.IdMarker).apply(openShare, null, globals).crossCons(env.lookupVariable(PrintSymbols.IdMarker).apply(defaultValue, null, globals).crossCons((Flowable) Compound.nil)), null, globals);
					
					// Zero modifiers: ArgsResultKeyword becomes (Dot(OpenAccessName, DefaultName)
					// Dot(OpenShareName, DefaultName) MinusOneValue), so the call gets three
					// trailing values.
					outcome = env.setVariable(PrintSymbols.ArgsResultKeyword, env.lookupVariable(PrintSymbols.SegmentKeyword).apply(env.lookupVariable(PrintSymbols.ArgsResultKeyword).crossAppend(accessArg.crossCons(shareArg.crossCons(((Sexp) VbSymbolTable.MinusOneValue).crossCons((Flowable) Compound.nil)))), null, globals));
				}
				else if (env.lookupVariable(PrintSymbols.EqualsSymbol).apply(env.lookupVariable(PrintSymbols.SegmentLengthKeyword).apply(env.lookupVariable(PrintSymbols.ArgsResultKeyword).crossCons((Flowable) Compound.nil), null, globals).crossCons(((Sexp) VbSymbolTable.OneValue).crossCons((Flowable) Compound.nil)), null, globals).getHead() != Globals.FALSE)
				{
					// One modifier: defaults it if missing, then appends the share default and
					// MinusOneValue.
					outcome = ApplyNestedSubstitution(env, globals);
				}
				else if (env.lookupVariable(PrintSymbols.EqualsSymbol).apply(env.lookupVariable(PrintSymbols.SegmentLengthKeyword).apply(env.lookupVariable(PrintSymbols.ArgsResultKeyword).crossCons((Flowable) Compound.nil), null, globals).crossCons(((Sexp) VbSymbolTable.TwoValue).crossCons((Flowable) Compound.nil)), null, globals).getHead() != Globals.FALSE)
				{
					// Two modifiers: each is defaulted if missing, then MinusOneValue is added as
					// the third.
					outcome = ProcessPairedBindings(env, globals);
				}
				else if (env.lookupVariable(PrintSymbols.EqualsSymbol).apply(env.lookupVariable(PrintSymbols.SegmentLengthKeyword).apply(env.lookupVariable(PrintSymbols.ArgsResultKeyword).crossCons((Flowable) Compound.nil), null, globals).crossCons(((Sexp) VbSymbolTable.ThreeValue).crossCons((Flowable) Compound.nil)), null, globals).getHead() != Globals.FALSE)
				{
					// Three modifiers: each is defaulted if missing, the third to MinusOneValue.
					outcome = ProcessTripleBindings(env, globals);
				}
				else
				{
					// Longer lists are left unchanged; outcome is FALSE but is only forced, never
					// tested.
					outcome = Globals.FALSE;
				}
			}
			else
			{
				outcome = Globals.TRUE;
			}
			// Forces whichever branch ran, so its setVariable updates are in place before
			// ArgsResultKeyword is read below.
			outcome.forceAllSolutions();
			
			// CallMarker receives IdMarker(FuncNameKeyword) and ParamMarker of
			// ResConverter(handle), ResConverter(pathname), ResConverter(mode), followed by the
			// ArgsResultKeyword elements. Input (p m h x) thus comes out in the order h, p, m,
			// then the processed modifiers.
			return env.lookupVariable(PrintSymbols.CallMarker).apply(env.lookupVariable(PrintSymbols.IdMarker).apply(env.lookupVariable(PrintSymbols.FuncNameKeyword).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(PrintSymbols.ParamMarker).apply(env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.HandleKeyword).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.PathnameKeyword).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.ModeKeyword).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(PrintSymbols.ArgsResultKeyword).crossAppend((Flowable) Compound.nil)))), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Body of clause 3: an empty segment, ending the GetArgsKeyword recursion.
		/// </summary>
		public Flowable ReturnEmptyListStream(Environment env, Globals globals)
		{
			return env.lookupVariable(PrintSymbols.SegmentKeyword).apply(((Compound) Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Body of clause 1; the OpenShareName and LockWriteName lists are cached in shared
		/// PendingCompound fields, and other methods reuse the OpenShareName one.
		/// </summary>
		public Flowable ConsTwoSegments(Environment env, Globals globals)
		{
			Compound openShare = VbSymbolTable.PendingCompound26 ?? (VbSymbolTable.PendingCompound26 = new Compound((Sexp) VbSymbolTable.OpenShareName, (Compound) Compound.nil));
			Compound lockWrite = VbSymbolTable.PendingCompound22 ?? (VbSymbolTable.PendingCompound22 = new Compound((Sexp) VbSymbolTable.LockWriteName, (Compound) Compound.nil));
			
			return env.lookupVariable(PrintSymbols.DotMarker).apply(env.lookupVariable(PrintSymbols.IdMarker).apply(openShare, null, globals).crossCons(env.lookupVariable(PrintSymbols.IdMarker).apply(lockWrite, null, globals).crossCons((Flowable) Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Body of clause 0; like ConsTwoSegments, but with LockReadName.
		/// </summary>
		public Flowable ConsSegmentAndItem(Environment env, Globals globals)
		{
			Compound openShare = VbSymbolTable.PendingCompound26 ?? (VbSymbolTable.PendingCompound26 = new Compound((Sexp) VbSymbolTable.OpenShareName, (Compound) Compound.nil));
			Compound lockRead = VbSymbolTable.PendingCompound23 ?? (VbSymbolTable.PendingCompound23 = new Compound((Sexp) VbSymbolTable.LockReadName, (Compound) Compound.nil));
			
			return env.lookupVariable(PrintSymbols.DotMarker).apply(env.lookupVariable(PrintSymbols.IdMarker).apply(openShare, null, globals).crossCons(env.lookupVariable(PrintSymbols.IdMarker).apply(lockRead, null, globals).crossCons((Flowable) Compound.nil)), null, globals);
		}
		
		public Flowable EvaluateSingletonSegment(Environment env, Globals globals)
		{
			return EvaluateMatchedSegment(env, globals);
		}
		
		/// <summary>
		/// Converts the head argument and recurses over the rest through GetArgsKeyword. The
		/// NothingConverter check is tried first, then the fallback that binds TypeCaretKeyword. A
		/// head passing the first check becomes Id(MissingName), the value that
		/// ApplyNestedSubstitution, ProcessPairedBindings and ProcessTripleBindings later compare
		/// against and replace with defaults.
		/// </summary>
		public Flowable EvaluateMatchedSegment(Environment env, Globals globals)
		{
			// ArgKeyword was bound by MatchItemWithRest in the frame adjoined before this body
			// ran.
			Sexp expr = env.lookupVariable(PrintSymbols.ArgKeyword).getHead();
			Flowable eres;
			
			Frame cframe = PairFrame.nil;
			// A successful check returns the empty PairFrame passed in, so adjoining it adds no
			// bindings.
			if ((eres = CheckFunctorWithSegment(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) eres.getHead());
				Compound missing = VbSymbolTable.PendingCompound21 ?? (VbSymbolTable.PendingCompound21 = new Compound((Sexp) VbSymbolTable.MissingName, (Compound) Compound.nil));
				
				return env.lookupVariable(PrintSymbols.SegmentKeyword).apply(env.lookupVariable(PrintSymbols.IdMarker).apply(missing, null, globals).crossCons(env.lookupVariable(PrintSymbols.GetArgsKeyword).apply(env.lookupVariable(PrintSymbols.RestKeyword).crossAppend((Flowable) Compound.nil), null, globals).crossAppend((Flowable) Compound.nil)), null, globals);
			}
			else if ((eres = BindExpressionSegmentFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// This frame binds TypeCaretKeyword to the head expression; the body below reads
				// ArgKeyword, not TypeCaretKeyword.
				env = env.adjoin((Frame) (object) eres.getHead());
				
				// For (e r1 r2) the result is Segment(ResConverter(e), the elements of
				// GetArgsKeyword applied to (r1 r2)).
				return env.lookupVariable(PrintSymbols.SegmentKeyword).apply(env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.ArgKeyword).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(PrintSymbols.GetArgsKeyword).apply(env.lookupVariable(PrintSymbols.RestKeyword).crossAppend((Flowable) Compound.nil), null, globals).crossAppend((Flowable) Compound.nil)), null, globals);
			}
			else
			{
				throw new OutOfTheLanguageException((Flowable) VbSymbolTable.MatchCaseName);
			}
		}
		
		/// <summary>
		/// Succeeds with cframe unchanged when the helper returns a non-null expression whose tail
		/// is empty. A non-null result is cast to Compound, so it is treated as a list.
		/// </summary>
		public Flowable CheckFunctorWithSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) PrintSymbols.NothingConverter)) != null)
			{
				return MatchEmptyTailFrame(((Compound) (object) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Only an empty tail passes; a form with anything after its head fails here and
		/// EvaluateMatchedSegment moves on to its next matcher.
		/// </summary>
		public Flowable MatchEmptyTailFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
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
		/// Binds unconditionally, serving as the fallback after CheckFunctorWithSegment.
		/// </summary>
		public Flowable BindExpressionSegmentFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(PrintSymbols.TypeCaretKeyword, ((Flowable) expr)));
			
			return cframe;
		}
		
		/// <summary>
		/// First argument to ArgKeyword, rest to RestKeyword; for (a) the rest is an empty segment,
		/// which clause 3 later turns into an empty result.
		/// </summary>
		public Flowable MatchItemWithRest(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(PrintSymbols.ArgKeyword, ((Flowable) exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Like BindTailSegment, this always succeeds and returns the extended frame.
		/// </summary>
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(PrintSymbols.RestKeyword, new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		
		/// <summary>
		/// Clause 5 body; delegates unchanged.
		/// </summary>
		public Flowable EvaluateSingleton(Environment env, Globals globals)
		{
			return EvaluateAndBindHead(env, globals);
		}
		
		/// <summary>
		/// Single-argument counterpart of EvaluateMatchedSegment: the same two checks in the same
		/// order, but the result is a one-element segment with no recursive GetArgsKeyword part.
		/// </summary>
		public Flowable EvaluateAndBindHead(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(PrintSymbols.ArgKeyword).getHead();
			Flowable eres;
			
			Frame cframe = PairFrame.nil;
			// A head passing the NothingConverter check becomes Segment(Id(MissingName)).
			if ((eres = CheckFunctorExpression(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) eres.getHead());
				Compound missing = VbSymbolTable.PendingCompound21 ?? (VbSymbolTable.PendingCompound21 = new Compound((Sexp) VbSymbolTable.MissingName, (Compound) Compound.nil));
				
				return env.lookupVariable(PrintSymbols.SegmentKeyword).apply(env.lookupVariable(PrintSymbols.IdMarker).apply(missing, null, globals).crossCons((Flowable) Compound.nil), null, globals);
			}
			else if ((eres = BindExpressionFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) eres.getHead());
				
				// Otherwise the result is Segment(ResConverter(arg)).
				return env.lookupVariable(PrintSymbols.SegmentKeyword).apply(env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.ArgKeyword).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil), null, globals);
			}
			
			
			
			throw new OutOfTheLanguageException((Flowable) VbSymbolTable.MatchCaseName);
		}
		
		/// <summary>
		/// Unconditional fallback, identical in effect to BindExpressionSegmentFrame.
		/// </summary>
		public Flowable BindExpressionFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(PrintSymbols.TypeCaretKeyword, ((Flowable) expr)));
			
			return cframe;
		}
		
		/// <summary>
		/// Same check as CheckFunctorWithSegment, paired with MatchEmptyTail.
		/// </summary>
		public Flowable CheckFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) PrintSymbols.NothingConverter)) != null)
			{
				return MatchEmptyTail(((Compound) (object) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Passes only an empty tail, returning cframe unchanged.
		/// </summary>
		public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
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
		/// Three-modifier case. Reads the items into FirstKeyword via SegmentFirstKeyword, and into
		/// SecondKeyword and ThirdKeyword via SegmentRefKeyword at OneValue and TwoValue. It
		/// replaces each missing marker with a default and rebuilds ArgsResultKeyword from the
		/// three. Example: (missing x missing) becomes (Dot(OpenAccessName, DefaultName) x
		/// MinusOneValue).
		/// </summary>
		public Flowable ProcessTripleBindings(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(PrintSymbols.FirstKeyword, env.lookupVariable(PrintSymbols.SegmentFirstKeyword).apply(env.lookupVariable(PrintSymbols.ArgsResultKeyword).crossCons((Flowable) Compound.nil), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(PrintSymbols.SecondKeyword, env.lookupVariable(PrintSymbols.SegmentRefKeyword).apply(((Sexp) VbSymbolTable.OneValue).crossCons(env.lookupVariable(PrintSymbols.ArgsResultKeyword).crossCons((Flowable) Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(PrintSymbols.ThirdKeyword, env.lookupVariable(PrintSymbols.SegmentRefKeyword).apply(((Sexp) VbSymbolTable.TwoValue).crossCons(env.lookupVariable(PrintSymbols.ArgsResultKeyword).crossCons((Flowable) Compound.nil)), null, globals))).forceAllSolutions();
			
			// Each test applies EqualPredicate against Id(MissingName), the value
			// EvaluateMatchedSegment produces for a NothingConverter argument.
			Compound missing = VbSymbolTable.PendingCompound21 ?? (VbSymbolTable.PendingCompound21 = new Compound((Sexp) VbSymbolTable.MissingName, (Compound) Compound.nil));
			Flowable firstResult;
			if (env.lookupVariable(PrintSymbols.EqualPredicate).apply(env.lookupVariable(PrintSymbols.FirstKeyword).crossCons(env.lookupVariable(PrintSymbols.IdMarker).apply(missing, null, globals).crossCons((Flowable) Compound.nil)), null, globals).getHead() != Globals.FALSE)
			{
				Compound openAccess = VbSymbolTable.PendingCompound30 ?? (VbSymbolTable.PendingCompound30 = new Compound((Sexp) VbSymbolTable.OpenAccessName, (Compound) Compound.nil));
				Compound defaultValue = VbSymbolTable.PendingCompound19 ?? (VbSymbolTable.PendingCompound19 = new Compound((Sexp) VbSymbolTable.DefaultName, (Compound) Compound.nil));
				firstResult = env.setVariable(PrintSymbols.FirstKeyword, env.lookupVariable(PrintSymbols.DotMarker).apply(env.lookupVariable(PrintSymbols.IdMarker).apply(openAccess, null, globals).crossCons(env.lookupVariable(PrintSymbols.IdMarker).apply(defaultValue, null, globals).crossCons((Flowable) Compound.nil)), null, globals));
			}
			else
			{
				firstResult = Globals.TRUE;
			}
			firstResult.forceAllSolutions();
			
			// Read again from the shared cache; it is the same list built above.
			missing = VbSymbolTable.PendingCompound21 ?? (VbSymbolTable.PendingCompound21 = new Compound((Sexp) VbSymbolTable.MissingName, (Compound) Compound.nil));
			Flowable secondResult;
			if (env.lookupVariable(PrintSymbols.EqualPredicate).apply(env.lookupVariable(PrintSymbols.SecondKeyword).crossCons(env.lookupVariable(PrintSymbols.IdMarker).apply(missing, null, globals).crossCons((Flowable) Compound.nil)), null, globals).getHead() != Globals.FALSE)
			{
				Compound openShare = VbSymbolTable.PendingCompound26 ?? (VbSymbolTable.PendingCompound26 = new Compound((Sexp) VbSymbolTable.OpenShareName, (Compound) Compound.nil));
				Compound defaultValue = VbSymbolTable.PendingCompound19 ?? (VbSymbolTable.PendingCompound19 = new Compound((Sexp) VbSymbolTable.DefaultName, (Compound) Compound.nil));
				secondResult = env.setVariable(PrintSymbols.SecondKeyword, env.lookupVariable(PrintSymbols.DotMarker).apply(env.lookupVariable(PrintSymbols.IdMarker).apply(openShare, null, globals).crossCons(env.lookupVariable(PrintSymbols.IdMarker).apply(defaultValue, null, globals).crossCons((Flowable) Compound.nil)), null, globals));
			}
			else
			{
				secondResult = Globals.TRUE;
			}
			secondResult.forceAllSolutions();
			
			missing = VbSymbolTable.PendingCompound21 ?? (VbSymbolTable.PendingCompound21 = new Compound((Sexp) VbSymbolTable.MissingName, (Compound) Compound.nil));
			Flowable thirdResult;
			// Test inverted compared with the first two: FALSE means the third item is present and
			// kept; otherwise it is replaced by MinusOneValue, a plain value rather than a Dot
			// form.
			if (env.lookupVariable(PrintSymbols.EqualPredicate).apply(env.lookupVariable(PrintSymbols.ThirdKeyword).crossCons(env.lookupVariable(PrintSymbols.IdMarker).apply(missing, null, globals).crossCons((Flowable) Compound.nil)), null, globals).getHead() == Globals.FALSE)
			{
				thirdResult = Globals.TRUE;
			}
			else
			{
				thirdResult = env.setVariable(PrintSymbols.ThirdKeyword, (Flowable) VbSymbolTable.MinusOneValue);
			}
			thirdResult.forceAllSolutions();
			
			// All three updates were forced above, so the rebuilt segment sees the defaulted
			// values.
			return env.setVariable(PrintSymbols.ArgsResultKeyword, env.lookupVariable(PrintSymbols.SegmentKeyword).apply(env.lookupVariable(PrintSymbols.FirstKeyword).crossCons(env.lookupVariable(PrintSymbols.SecondKeyword).crossCons(env.lookupVariable(PrintSymbols.ThirdKeyword).crossCons((Flowable) Compound.nil))), null, globals));
		}
		
		/// <summary>
		/// Exactly one argument, bound to ArgKeyword; () and longer lists fail.
		/// </summary>
		public Flowable MatchSingleBinding(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(PrintSymbols.ArgKeyword, ((Flowable) exp.car)));
				return cframe;
			}
			
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// One-modifier case. Reads the single item straight from ArgsResultKeyword without a
		/// separate variable. If it is missing, the whole list becomes (Dot(OpenAccessName,
		/// DefaultName)); either way Dot(OpenShareName, DefaultName) and MinusOneValue are then
		/// appended. Thus (x) becomes (x Dot(OpenShareName, DefaultName) MinusOneValue).
		/// </summary>
		public Flowable ApplyNestedSubstitution(Environment env, Globals globals)
		{
			Compound missing = VbSymbolTable.PendingCompound21 ?? (VbSymbolTable.PendingCompound21 = new Compound((Sexp) VbSymbolTable.MissingName, (Compound) Compound.nil));
			Flowable firstResult;
			if (env.lookupVariable(PrintSymbols.EqualPredicate).apply(env.lookupVariable(PrintSymbols.SegmentFirstKeyword).apply(env.lookupVariable(PrintSymbols.ArgsResultKeyword).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(PrintSymbols.IdMarker).apply(missing, null, globals).crossCons((Flowable) Compound.nil)), null, globals).getHead() != Globals.FALSE)
			{
				Compound openAccess = VbSymbolTable.PendingCompound30 ?? (VbSymbolTable.PendingCompound30 = new Compound((Sexp) VbSymbolTable.OpenAccessName, (Compound) Compound.nil));
				Compound defaultValue = VbSymbolTable.PendingCompound19 ?? (VbSymbolTable.PendingCompound19 = new Compound((Sexp) VbSymbolTable.DefaultName, (Compound) Compound.nil));
				firstResult = env.setVariable(PrintSymbols.ArgsResultKeyword, env.lookupVariable(PrintSymbols.SegmentKeyword).apply(env.lookupVariable(PrintSymbols.DotMarker).apply(env.lookupVariable(PrintSymbols.IdMarker).apply(openAccess, null, globals).crossCons(env.lookupVariable(PrintSymbols.IdMarker).apply(defaultValue, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals));
			}
			else
			{
				firstResult = Globals.TRUE;
			}
			// Forced before the append below, which reads ArgsResultKeyword again and must see the
			// replaced list.
			firstResult.forceAllSolutions();
			
			Compound openShare = VbSymbolTable.PendingCompound26 ?? (VbSymbolTable.PendingCompound26 = new Compound((Sexp) VbSymbolTable.OpenShareName, (Compound) Compound.nil));
			Compound shareDefault = VbSymbolTable.PendingCompound19 ?? (VbSymbolTable.PendingCompound19 = new Compound((Sexp) VbSymbolTable.DefaultName, (Compound) Compound.nil));
			
			return env.setVariable(PrintSymbols.ArgsResultKeyword, env.lookupVariable(PrintSymbols.SegmentKeyword).apply(env.lookupVariable(PrintSymbols.ArgsResultKeyword).crossAppend(env.lookupVariable(PrintSymbols.DotMarker).apply(env.lookupVariable(PrintSymbols.IdMarker).apply(openShare, null, globals).crossCons(env.lookupVariable(PrintSymbols.IdMarker).apply(shareDefault, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons(((Sexp) VbSymbolTable.MinusOneValue).crossCons((Flowable) Compound.nil))), null, globals));
		}
		
		/// <summary>
		/// Two-modifier case: the same defaulting as ProcessTripleBindings for the first two items,
		/// with MinusOneValue appended as the third element. (x missing) becomes (x
		/// Dot(OpenShareName, DefaultName) MinusOneValue).
		/// </summary>
		public Flowable ProcessPairedBindings(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(PrintSymbols.FirstKeyword, env.lookupVariable(PrintSymbols.SegmentFirstKeyword).apply(env.lookupVariable(PrintSymbols.ArgsResultKeyword).crossCons((Flowable) Compound.nil), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(PrintSymbols.SecondKeyword, env.lookupVariable(PrintSymbols.SegmentRefKeyword).apply(((Sexp) VbSymbolTable.OneValue).crossCons(env.lookupVariable(PrintSymbols.ArgsResultKeyword).crossCons((Flowable) Compound.nil)), null, globals))).forceAllSolutions();
			
			Compound missing = VbSymbolTable.PendingCompound21 ?? (VbSymbolTable.PendingCompound21 = new Compound((Sexp) VbSymbolTable.MissingName, (Compound) Compound.nil));
			Flowable firstResult;
			if (env.lookupVariable(PrintSymbols.EqualPredicate).apply(env.lookupVariable(PrintSymbols.FirstKeyword).crossCons(env.lookupVariable(PrintSymbols.IdMarker).apply(missing, null, globals).crossCons((Flowable) Compound.nil)), null, globals).getHead() != Globals.FALSE)
			{
				Compound openAccess = VbSymbolTable.PendingCompound30 ?? (VbSymbolTable.PendingCompound30 = new Compound((Sexp) VbSymbolTable.OpenAccessName, (Compound) Compound.nil));
				Compound defaultValue = VbSymbolTable.PendingCompound19 ?? (VbSymbolTable.PendingCompound19 = new Compound((Sexp) VbSymbolTable.DefaultName, (Compound) Compound.nil));
				firstResult = env.setVariable(PrintSymbols.FirstKeyword, env.lookupVariable(PrintSymbols.DotMarker).apply(env.lookupVariable(PrintSymbols.IdMarker).apply(openAccess, null, globals).crossCons(env.lookupVariable(PrintSymbols.IdMarker).apply(defaultValue, null, globals).crossCons((Flowable) Compound.nil)), null, globals));
			}
			else
			{
				firstResult = Globals.TRUE;
			}
			firstResult.forceAllSolutions();
			
			missing = VbSymbolTable.PendingCompound21 ?? (VbSymbolTable.PendingCompound21 = new Compound((Sexp) VbSymbolTable.MissingName, (Compound) Compound.nil));
			Flowable secondResult;
			if (env.lookupVariable(PrintSymbols.EqualPredicate).apply(env.lookupVariable(PrintSymbols.SecondKeyword).crossCons(env.lookupVariable(PrintSymbols.IdMarker).apply(missing, null, globals).crossCons((Flowable) Compound.nil)), null, globals).getHead() != Globals.FALSE)
			{
				Compound openShare = VbSymbolTable.PendingCompound26 ?? (VbSymbolTable.PendingCompound26 = new Compound((Sexp) VbSymbolTable.OpenShareName, (Compound) Compound.nil));
				Compound defaultValue = VbSymbolTable.PendingCompound19 ?? (VbSymbolTable.PendingCompound19 = new Compound((Sexp) VbSymbolTable.DefaultName, (Compound) Compound.nil));
				secondResult = env.setVariable(PrintSymbols.SecondKeyword, env.lookupVariable(PrintSymbols.DotMarker).apply(env.lookupVariable(PrintSymbols.IdMarker).apply(openShare, null, globals).crossCons(env.lookupVariable(PrintSymbols.IdMarker).apply(defaultValue, null, globals).crossCons((Flowable) Compound.nil)), null, globals));
			}
			else
			{
				secondResult = Globals.TRUE;
			}
			secondResult.forceAllSolutions();
			
			// Both updates were forced above, so the segment is built from the defaulted values.
			return env.setVariable(PrintSymbols.ArgsResultKeyword, env.lookupVariable(PrintSymbols.SegmentKeyword).apply(env.lookupVariable(PrintSymbols.FirstKeyword).crossCons(env.lookupVariable(PrintSymbols.SecondKeyword).crossCons(((Sexp) VbSymbolTable.MinusOneValue).crossCons((Flowable) Compound.nil))), null, globals));
		}
	}
}
