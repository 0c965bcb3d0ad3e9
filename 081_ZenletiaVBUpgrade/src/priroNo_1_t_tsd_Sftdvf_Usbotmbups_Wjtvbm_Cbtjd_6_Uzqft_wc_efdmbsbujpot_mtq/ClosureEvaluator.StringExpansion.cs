/*
 * Looks up an interface signature for a member and, when its argument count matches the member's
 * own Args, rewrites Args through ReplaceArgTypes. Execute finds the signature with a Gethash
 * lookup in PpinfoTypesTable. RunSequenceFirst instead splits Name at a letter-underscore marker
 * into Class and Method segments, then asks the symbol table for the type of Class.Method. In both
 * paths a matcher accepts only an AmpFunType form with exactly two arguments. It binds them as
 * InterfaceReturnType and InterfaceArgs in a frame that is adjoined to the environment before the
 * comparison. A failed match makes the entry point return nil.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq
{
	using global::System.Linq;
	using global::System.Collections.Generic;

	using global::Zenletia.Kablok.Runtime.parser.sexpressions;
	using global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using global::Zenletia.Kablok.Runtime.evaluator.environments;
	using global::Zenletia.Kablok.Runtime.evaluator.streams;
	using global::Zenletia.Kablok.Runtime.matcher;
	using global::Zenletia.Kablok.Runtime.evaluator;
	using global::Zenletia.Kablok.Runtime.utils;
	using Engine = global::Zenletia.Kablok.Runtime;
	using Systems = global::System;

	public partial class ClosureEvaluator : ClosureAtom
	{
		public Flowable Execute(Environment env, Globals globals)
		{
			
			// The key is StringAppend of ClassTypeName, EventsPrefix and EventName, in that order.
			// Gethash then looks it up in PpinfoTypesTable, and only the head of the returned flow
			// is matched.
			Sexp head = env.lookupVariable(MigrationSymbols.Gethash).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.ClassTypeName).crossCons(((Sexp)VbUpgradeAtoms.EventsPrefix).crossCons(env.lookupVariable(MigrationSymbols.EventName).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.PpinfoTypesTable).crossCons(Compound.nil)), null, globals).getHead();
			Flowable flow = null;
			Frame cframe = PairFrame.nil;
			// Only the first frame of the match stream is used. The empty stream means the
			// looked-up value is not a two-argument AmpFunType form.
			if (!((flow = this.TryMatchExpression(head, cframe, env, globals)) == KStream.theEmptyStream))
			{
				
				// Adjoining the frame makes InterfaceReturnType and InterfaceArgs visible to the
				// lookups below.
				env = env.adjoin((Frame)(object)flow.getHead());
				// EqualsKey compares the SegmentLength of Args with that of InterfaceArgs. A FALSE
				// result, such as 3 against 2, returns TRUE and leaves Args untouched. Equal
				// counts replace Args with ReplaceArgTypes applied to Args and InterfaceArgs, and
				// whatever setVariable returns is the result.
				return (object)env.lookupVariable(MigrationSymbols.EqualsKey).apply(env.lookupVariable(MigrationSymbols.SegmentLength).apply(env.lookupVariable(MigrationSymbols.Args).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.SegmentLength).apply(env.lookupVariable(MigrationSymbols.InterfaceArgs).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() == (object)Globals.FALSE
					? Globals.TRUE
					: env.setVariable(MigrationSymbols.Args, env.lookupVariable(MigrationSymbols.ReplaceArgTypes).apply(env.lookupVariable(MigrationSymbols.Args).crossCons(env.lookupVariable(MigrationSymbols.InterfaceArgs).crossCons(Compound.nil)), null, globals));
			}
			else
			{
				
				flow = PairFrame.nil;
				// nil tells the caller that no signature matched.
				return Compound.nil;
			}
		}
		
		public Flowable TryMatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null unless exp is headed by AmpFunType; on success
			// its cdr holds the arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpFunType)) != null)
			{
				return this.BindPairFrame(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindPairFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required, and nil or any other length yields the empty
			// stream. The first becomes InterfaceReturnType and the second InterfaceArgs; the
			// extended frame itself is returned as the single match.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.InterfaceReturnType, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.InterfaceArgs, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ExpandStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Non-string values cannot be split and give the empty stream; strings are scanned as
			// their list of characters.
			if (exp is StringAtom)
			{
				return this.ExpandSegments(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ExpandSegments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.InterleaveSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Splits the character list at a letter-underscore marker. Class is bound to a SegmentAtom
		/// from iseg up to the scan position, and setEnd later mutates that same bound object, so
		/// Class grows as exp advances. For F,o,o,_,B,a,r the scan passes F, o and o, then succeeds
		/// at _, leaving Class as F,o,o and Method as B,a,r.
		/// </summary>
		public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The frame without Class is kept so the deferred continuation starts again from the
			// caller's bindings.
			Frame aux_cframe = cframe;
			Flowable loopResult = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Class, segment));
			
			while (!(exp == Compound.nil))
			{
				if (!((loopResult = this.DropLeadingMarker(exp, cframe, env, globals)) == KStream.theEmptyStream))
				{
					Flowable ExpToArgs_3 = loopResult;
					ClosureEvaluator ExpToArgs_2 = this;
					int ExpToArgs_0 = 18;
					object[] ExpToArgs_1 = new object[]{exp, iseg, aux_cframe, env, globals};
					// The first split found is returned at once. It is interleaved with a
					// GenericPromise that holds the current position, iseg and the original frame,
					// so further alternatives are produced only if the stream is forced on.
					return ExpToArgs_3.interleave(new GenericPromise(ExpToArgs_2, ExpToArgs_0, ExpToArgs_1));
				}
				
				// There is no marker here, so Class is extended by one character and the next
				// position is tried.
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// After the loop exp is nil, so this check always yields the empty stream; a name
			// without a marker produces no frames.
			return this.DropLeadingMarker(exp, cframe, env, globals);
		}
		
		public Flowable DropLeadingMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when exp is non-empty and its first element is equalp to
			// LetterUnderscore. The marker itself is skipped and belongs to neither segment.
			if (!(exp == Compound.nil || !exp.car.equalp(VbUpgradeAtoms.LetterUnderscore)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.BindRestSegment2(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRestSegment2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Method spans everything after the marker up to the end of the list, so a trailing
			// marker gives an empty Method segment.
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.Method, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable RunSequenceFirst(Environment env, Globals globals)
		{
			// Name must hold a string; otherwise ExpandStringHead fails and nil is returned.
			Sexp head = env.lookupVariable(MigrationSymbols.Name).getHead();
			Flowable flow = null;
			Frame cframe = PairFrame.nil;
			if (!((flow = this.ExpandStringHead(head, cframe, env, globals)) == KStream.theEmptyStream))
			{
				
				env = env.adjoin((Frame)(object)flow.getHead());
				// The split succeeded, so Class and Method are bound for the body.
				return this.RunSequenceBody(env, globals);
			}
			else
			{
				
				flow = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		public Flowable RunSequenceBody(Environment env, Globals globals)
		{
			// Each segment is turned into a string and then an AmpId, and AmpDot joins the two
			// ids. The GetType operation taken from SymbolTable is applied to that dotted
			// reference, so Class Foo and Method Bar ask for the type of Foo.Bar.
			Sexp head = MUtils.the_sexecuting(MigrationSymbols.GetType, env.lookupVariable(MigrationSymbols.SymbolTable)).apply(env.lookupVariable(MigrationSymbols.AmpDot).apply(env.lookupVariable(MigrationSymbols.AmpId).apply(env.lookupVariable(MigrationSymbols.String).apply(env.lookupVariable(MigrationSymbols.Class).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.AmpId).apply(env.lookupVariable(MigrationSymbols.String).apply(env.lookupVariable(MigrationSymbols.Method).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead();
			Flowable flow = null;
			Frame cframe = PairFrame.nil;
			if (!((flow = this.MatchExpressionTail(head, cframe, env, globals)) == KStream.theEmptyStream))
			{
				
				env = env.adjoin((Frame)(object)flow.getHead());
				// This is the same argument-count test as in Execute. Unequal lengths return TRUE
				// with Args unchanged, and equal lengths rewrite Args through ReplaceArgTypes.
				return (object)env.lookupVariable(MigrationSymbols.EqualsKey).apply(env.lookupVariable(MigrationSymbols.SegmentLength).apply(env.lookupVariable(MigrationSymbols.Args).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.SegmentLength).apply(env.lookupVariable(MigrationSymbols.InterfaceArgs).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() == (object)Globals.FALSE
					? Globals.TRUE
					: env.setVariable(MigrationSymbols.Args, env.lookupVariable(MigrationSymbols.ReplaceArgTypes).apply(env.lookupVariable(MigrationSymbols.Args).crossCons(env.lookupVariable(MigrationSymbols.InterfaceArgs).crossCons(Compound.nil)), null, globals));
			}
			else
			{
				
				flow = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		public Flowable MatchExpressionTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts the same two-argument AmpFunType form as TryMatchExpression.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpFunType)) != null)
			{
				return this.BindTwoArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.InterfaceReturnType, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.InterfaceArgs, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ExpandStringHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return this.ExpandStringChars(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ExpandStringChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.InterleaveExpansion(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Runs the same scan as InterleaveSegments, feeding RunSequenceFirst. Class again refers
		/// to the mutable segment that setEnd advances.
		/// </summary>
		public Flowable InterleaveExpansion(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame aux_cframe = cframe;
			Flowable loopResult = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Class, segment));
			
			while (!(exp == Compound.nil))
			{
				if (!((loopResult = this.DropMarkerForExpansion(exp, cframe, env, globals)) == KStream.theEmptyStream))
				{
					Flowable ExpToArgs_3 = loopResult;
					ClosureEvaluator ExpToArgs_2 = this;
					int ExpToArgs_0 = 17;
					object[] ExpToArgs_1 = new object[]{exp, iseg, aux_cframe, env, globals};
					return ExpToArgs_3.interleave(new GenericPromise(ExpToArgs_2, ExpToArgs_0, ExpToArgs_1));
				}
				
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return this.DropMarkerForExpansion(exp, cframe, env, globals);
		}
		
		public Flowable DropMarkerForExpansion(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A marker at the very first character leaves Class empty, so _Bar gives an empty
			// Class and Method B,a,r.
			if (!(exp == Compound.nil || !exp.car.equalp(VbUpgradeAtoms.LetterUnderscore)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.BindRemainderSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.Method, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Unlike the matchers above, this starts from an empty frame and binds a two-element list
		/// as Attrs and IsPrivate. Any other length yields the empty stream.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Attrs, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.IsPrivate, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
