/*
 * Matches a list against a fixed shape and lazily produces a frame of bindings for each way it
 * fits. match takes an RLiteral and an RTypesList as the first two elements. MatchRemainder then
 * tries each split point for a leading ByrefList segment. From each split, MatchHead needs one
 * RArguments element followed by three runs: RModuleDeclaration items bound as Declarations,
 * RStatement items as IsBody and RModifier items as Modifiers, with MatchEnd requiring the list to
 * be used up. Each segment is a SegmentAtom whose end moves forward as items are accepted, and
 * call resumes steps deferred into a promise or a flatmap.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{
	[System.Serializable()] 
	public class PairSegmentMatcher : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Binds functor in env to a new matcher; the constructor also registers the instance under
		/// RModuleDeclaration in the same env.
		/// </summary>
		public static new Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.PairSegmentMatcher(env, globals));
		}

		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The ResTo method is added only while env is not yet initialized, so execbody on an
			// initialized env defines nothing.
			if (!env.IsInitialized())
			{
				env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.ResTo, new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.MatchSolutionClosure(0, env, globals));
			}
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Bindings are added to cframe one at a time. Each failed check returns the empty
			// stream at once, so no partly built frame is returned.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// The first element must be of type RLiteral and is bound to Ident; an empty list
			// fails here.
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.RLiteral,exp.car, env, globals))
				{
					cframe = cframe.addBinding(
						new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.Ident, exp.car));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			// The second element must be of type RTypesList and is bound to TypesList; a
			// one-element list fails here.
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.RTypesList,exp.car, env, globals))
				{
					cframe = cframe.addBinding(
						new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.TypesList, exp.car));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			// The rest of the list and the segment start are the same list, so ByrefList begins as
			// an empty segment.
			return this.MatchRemainder(exp,exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries each possible length for the ByrefList segment, shortest first. tframe keeps the
		/// frame without the ByrefList binding so that the deferred retry can add a fresh segment.
		/// The SegmentAtom bound in cframe is mutated by setEnd, which is why a new one is built on
		/// each entry.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = cframe;

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable item = null;

			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom usegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);

			cframe = cframe.addBinding(
				new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.ByrefList , usegment));

			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// On the first split where MatchHead succeeds, its frames are interleaved with a
				// promise for label 3, which reruns this method from exp.cdr. Longer ByrefList
				// segments are therefore only tried when the stream is read further.
				if((item = 	this.MatchHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return item.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,3,new object[]{exp,iseg,tframe, env, globals}));
				exp=exp.cdr;
				// Moving the end forward makes the bound segment cover one more element before
				// MatchHead is tried at the new position.
				usegment.setEnd(exp);
			}

			// exp is nil here and MatchHead fails on nil, so this returns the empty stream once
			// every split has failed.
			return this.MatchHead(exp, cframe, env, globals);
		}
		/// <summary>
		/// Requires one RArguments element, bound to IsArgs, then hands the rest to
		/// MatchSequenceBody with the segment starting there.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.RArguments,exp.car, env, globals))
				{
					cframe = cframe.addBinding(
						new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.IsArgs, exp.car));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return this.MatchSequenceBody(exp,exp, cframe, env, globals);
		}
		/// <summary>
		/// Takes the longest run of RModuleDeclaration elements as Declarations, without
		/// backtracking: the first element that fails the check ends the run, and matching moves on
		/// to IsBody with the segment as it stands. For example, with D1 D2 S1 left and S1 not an
		/// RModuleDeclaration, Declarations covers D1 D2 and MatchAfterSegment starts at S1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

			Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = cframe;

			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom usegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);

			cframe = cframe.addBinding(
				new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.Declarations, usegment));

			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if((result = this.CheckAtomType(exp.car, tframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;

					// A single frame is carried on in the loop. A result with several frames is
					// instead flatmapped through label 2, which restarts this method for each
					// frame at the next element with the same segment start.
					if(result.isSingletonStream())
					{
						tframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
					}
					else
					{
						return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new object[]{exp,iseg, env, globals}));
					}
				}
				else
					return this.MatchAfterSegment(exp,cframe, env, globals);
				// Runs only after an element was accepted, so the segment bound in cframe grows to
				// include it.
				usegment.setEnd(exp);

			}
			// The list ran out inside the run. MatchAfterSegment still follows, so IsBody and
			// Modifiers become empty segments and MatchEnd succeeds.
			return this.MatchAfterSegment(exp,cframe, env, globals);
		}

		/// <summary>
		/// Returns the given frame unchanged when exp is of type RModuleDeclaration, the type this
		/// matcher registers itself as, and the empty stream otherwise; it adds no binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAtomType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.RModuleDeclaration,exp, env, globals))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchSegmentAt(exp,exp,cframe, env, globals);
		}

		/// <summary>
		/// Same greedy scan as MatchSequenceBody, but for RStatement elements bound as IsBody. It
		/// uses label 1 for multi-frame results and calls FinishMatch once the run ends.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

			Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom usegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);

			cframe = cframe.addBinding(
				new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.IsBody, usegment));
			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if((result = this.CheckSegmentType(exp.car, tframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;

					if(result.isSingletonStream())
					{
						tframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
					}
					else
					{
						return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[]{exp,iseg, env, globals}));
					}
				}
				else
					return this.FinishMatch(exp,cframe, env, globals);
				usegment.setEnd(exp);

			}
			return this.FinishMatch(exp,cframe, env, globals);
		}
		/// <summary>
		/// Accepts exp only if it is of type RStatement; the frame comes back unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSegmentType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.RStatement,exp, env, globals))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchItems(exp,exp,cframe, env, globals);
		}

		/// <summary>
		/// Same greedy scan for RModifier elements bound as Modifiers, using label 0 for
		/// multi-frame results. Whatever run it takes, MatchEnd then decides success.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

			Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom usegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);

			cframe = cframe.addBinding(
				new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.Modifiers, usegment));

			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if((result = this.CheckItemType(exp.car, tframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;

					if(result.isSingletonStream())
					{
						tframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
					}
					else
					{
						return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{exp,iseg, env, globals}));
					}
				}
				else
					return this.MatchEnd(exp,cframe, env, globals);
				usegment.setEnd(exp);

			}
			return this.MatchEnd(exp,cframe, env, globals);
		}

		/// <summary>
		/// Accepts exp only if it is of type RModifier, returning the frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckItemType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.RModifier,exp, env, globals))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Any element left after the Modifiers run makes the whole match fail, so the pattern
			// must cover the list exactly.
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return cframe;
		}

		/// <summary>
		/// Resumes deferred steps by label. Label 3 comes from the promise in MatchRemainder: it
		/// takes its saved frame from state[2] and advances state[0] by one. Labels 2, 1 and 0 come
		/// from flatmap and take the frame to continue with from arg, with env and globals in
		/// state[2] and state[3]. Any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			switch(label)
			{
				
				case 3: return this.MatchRemainder(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
				case 2: return this.MatchSequenceBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
				case 1: return this.MatchSegmentAt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
				case 0: return this.MatchItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));

			}
			return null;
		}

		/// <summary>
		/// The functor is ParserSymbols.Def. The instance sets its type to RModuleDeclaration and
		/// defines itself under that symbol in e, the same symbol CheckAtomType tests against.
		/// </summary>
		public PairSegmentMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.Def)
		{
			this.env=e; this.globals=g;
			this.type=priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.RModuleDeclaration;
			e.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.RModuleDeclaration,this);
		}
	}
	
}
