#pragma warning disable 109


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_wc_tubufnfou_mtq
{
	[System.Serializable()]
	public class TableProcedure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matches exactly three arguments: for (a b c), IsToActivexSymbol is bound to a,
		/// PrefixSymbol to b and PropertyWordSymbol to c, and that frame is returned as the result;
		/// any other length gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyWordArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Bindings build on the empty PairFrame.nil, and every addBinding result is assigned
			// back so each new binding extends the frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( exp.Length() == 3 )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.IsToActivexSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp=exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.PrefixSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp=exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.PropertyWordSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp=exp.cdr;
				return cframe;
			}

			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPropertyWord(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the third argument reaches the result; the bindings for the first two are not
			// read here.
			return env.lookupVariable(SymbolRegistry.PropertyWordSymbol);
		}

		/// <summary>
		/// Matches a list of exactly one element, which must itself match the sub-declaration shape
		/// in MatchSubDecl.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubDeclArg (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				return MatchSubDecl(exp.car,cframe,env,globals);
			}

			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-null result from the functor check counts as a match; it is then cast to
			// Compound and everything after its first element goes on to MatchSubDeclParts.
			if ( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.VbSubDeclSymbol)) != null  )
			{
				return MatchSubDeclParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}

			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Needs at least four elements, bound in order to Modifiers, Type, Name and Args; a
		/// shorter list fails at the first missing element. For (m t n a x y), those four get m, t,
		/// n and a, and Rest gets the segment (x y).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubDeclParts (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool ok=exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if ( ok )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ModifiersSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp=exp.cdr;
			}

			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			ok=exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if ( ok )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TypeSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp=exp.cdr;
			}

			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			ok=exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if ( ok )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.NameSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp=exp.cdr;
			}

			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			ok=exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if ( ok )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ArgsSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp=exp.cdr;
			}

			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Whatever follows the fourth element, possibly nil, becomes Rest, so no upper limit
			// on length applies.
			return MatchSubDeclRest(exp,exp,cframe,env,globals);
		}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubDeclRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The segment runs from exp to the end of the list, so an empty remainder still
			// matches, as an empty segment.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.RestSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Calls the function bound to VbSubDeclSymbol on the list (Modifiers Type Name R Rest...),
		/// where R is RemoveByrefLastParamSymbol applied to the one-element list (Args). Rest is
		/// spliced in with crossAppend rather than added as a single element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSubDecl (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.VbSubDeclSymbol).apply(env.lookupVariable(SymbolRegistry.ModifiersSymbol).crossCons(env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.RemoveByrefLastParamSymbol).apply(env.lookupVariable(SymbolRegistry.ArgsSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolRegistry.RestSymbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentItems (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The search starts with the segment start and the current position both at the head
			// of the items.
			return MatchSegmentPrefix(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Splits the items into a prefix segment S1 and a final element LastArg. S1 runs from iseg
		/// up to, but not including, exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPrefix (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame old_frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable val = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom os;
			// The same SegmentAtom object stays bound in cframe, so setEnd below widens S1 in the
			// frame without rebinding it.
			os=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S1Symbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) os));
			while ( exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				// MatchLastArg succeeds only when exactly one element remains, so the loop walks
				// to the last cons. For (a b c): (a b c) and (b c) fail, S1 grows to (a) then (a
				// b), and at (c) LastArg is bound to c.
				if ( ( val = MatchLastArg(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream  )
				{
					// The match is returned together with a promise that call resumes under label
					// 0 at exp.cdr with old_frame, so a resumed search does not see this S1
					// binding. For the last cons, exp.cdr is nil and the resumed search yields
					// nothing more.
					return val.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,0,new object[]{
					exp,
					iseg,
					old_frame,
					env,
					globals
					}));
				}

				else
				{
					exp = exp.cdr;
					os.setEnd(exp);
				}

			}

			// Reached only once exp is nil, as with an empty item list, so this always yields the
			// empty stream.
			return MatchLastArg(exp,cframe,env,globals);
		}

		/// <summary>
		/// Matches a list of exactly one element and binds it to LastArgSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLastArg (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.LastArgSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}

			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Calls the function bound to SegmentSymbol on S1 followed by one more element, the result
		/// of RemoveByrefFromArgSymbol applied to (LastArg). For items (a b c), that gives a, b,
		/// then the converted c.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSegment (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.S1Symbol).crossAppend(env.lookupVariable(SymbolRegistry.RemoveByrefFromArgSymbol).apply(env.lookupVariable(SymbolRegistry.LastArgSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}

		/// <summary>
		/// Matches exactly one argument, which MatchSegment then requires to be a SegmentAtom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentArg (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				return MatchSegment(exp.car,cframe,env,globals);
			}

			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom )
			{
				// Only the items the segment covers, taken from segmentValue, are searched.
				return MatchSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(),cframe,env,globals);
			}

			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches any single argument; together with BuildAnything it returns that argument
		/// unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnythingArg (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.AnythingSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}

			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAnything (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.AnythingSymbol);
		}

		// Dispatch function for closure TableProcedure
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			// Label 0 resumes the segment search; labels 1 and 2 are the per-frame builders that
			// flatmap runs in apply. For labels 1 and 2, arg's head is the matched frame and state
			// holds only globals.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 2:
					// The adjoined environment goes through the static
					// InternalFunction.addjoinresult field and is read back at once on the next
					// line.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = BuildSubDecl(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 1:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = BuildSegment(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 0:
					// The state array follows the order built in MatchSegmentPrefix (exp, iseg,
					// old_frame, env, globals), and the search continues one cons past the
					// position that matched.
					result = MatchSegmentPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Chooses the match/build pair in apply: 0 for the single-argument pair, 1 for segments, 2
		/// for sub-declarations and 3 for property words.
		/// </summary>
		public int closureid = 0;

		public TableProcedure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Each case adds its first matched frame to env and builds from it. If nothing matches,
		/// exp decides the outcome: CallXOperatorSymbol gives the empty stream, a SymbolAtom is
		/// returned unchanged, and any other value throws OutOfTheLanguageException.
		/// </summary>
		override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
		Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable facts = null;
			// A closureid outside 0 to 3 leaves both facts and res null, so the final check is
			// skipped and null is returned.
			switch (closureid)
			{
				case 3:
				facts = MatchPropertyWordArgs(args,env,globals);
				if (facts!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					res = BuildPropertyWord(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)facts.getHead()),globals);
				}
				break;
				case 2:
				facts = MatchSubDeclArg(args,env,globals);
				if (facts!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Without CallXOperatorSymbol, only the head frame is built. With it, flatmap
					// runs call label 2 on every frame in facts.
					if (exp!=SymbolRegistry.CallXOperatorSymbol)
					{
						res = BuildSubDecl(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)facts.getHead()),globals);
					}

					else
					{
						res = facts.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new object[]{
							globals}));
					}

				}
				break;
				case 1:
				facts = MatchSegmentArg(args,env,globals);
				if (facts!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Same split as case 2, but here facts can hold more than one frame from the
					// segment search, so flatmap under label 1 builds one result for each.
					if (exp!=SymbolRegistry.CallXOperatorSymbol)
					{
						res = BuildSegment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)facts.getHead()),globals);
					}

					else
					{
						res = facts.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[]{
							globals}));
					}

				}
				break;
				case 0:
				facts = MatchAnythingArg(args,env,globals);
				if (facts!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					res = BuildAnything(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)facts.getHead()),globals);
				}
				break;
			}
			// Reached by every case whose matcher returned the empty stream.
			if (facts==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp==SymbolRegistry.CallXOperatorSymbol)
				{
					res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				else
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						res = exp;
					}

					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}

				}

			}
			return res;
		}

		/// <summary>
		/// The copy keeps closureid, so it runs the same match/build pair against the new
		/// environment.
		/// </summary>
		override public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new TableProcedure(closureid,env,null);
		}
	}
}
