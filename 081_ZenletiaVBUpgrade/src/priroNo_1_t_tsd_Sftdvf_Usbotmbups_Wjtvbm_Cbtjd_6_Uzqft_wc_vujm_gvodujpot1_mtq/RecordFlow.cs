/*
 * Implements four one-argument closures chosen by closureid: the type of the last argument in an
 * argument list, a walk over record declarations, the per-declaration step of that walk that
 * records Dim names, and a test for a WithEvents modifier. apply binds the single argument into a
 * fresh frame, adjoins it to the closure environment and runs the matching body. Bodies match list
 * patterns by scanning suffixes and binding prefix segments, and return either a Frame or the
 * empty stream when nothing matches. Further matches are produced lazily: GenericPromise and
 * GenericInternalFunction objects carry a label and saved state back into call, which resumes the
 * method that created them.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq {
	[System.Serializable]
	public class RecordFlow : ClosureAtom {
		/// <summary>
		/// Binds the single argument to Args for LastArgType. Any other arity yields the empty
		/// stream, so apply falls back on its exp argument.
		/// </summary>
		public Flowable BindLastArgTypeArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe1 = PairFrame.nil;
			if((exp!=Compound.nil && exp.cdr==Compound.nil))
			{
				cframe1 = cframe1.addBinding(new Binding(SymbolAtoms.Args,(Flowable) exp.car));
				return cframe1;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry for closureid 3. It returns the Type bound by the first pattern that matches the
		/// last argument.
		/// </summary>
		public Flowable LastArgType(Environment env, Globals globals)
		{
			return LastArgTypeBody(env, globals);
		}
		public Flowable LastArgTypeBody(Environment env, Globals globals)
		{
			// Both matchers return the empty stream unless Args holds a SegmentAtom, so any other
			// value ends in the AmpersandVariant branch.
			Sexp expvalue148 = env.lookupVariable(SymbolAtoms.Args).getHead();
			Flowable head22611e72 = null;
			Frame cframe149 = PairFrame.nil;
			if((head22611e72=MatchOptionalArgs(expvalue148,cframe149,env,globals))!=KStream.theEmptyStream)
			{
				// The optional form is tried before the plain form, so an argument that matches
				// both gets its type from the optional pattern.
				env=env.adjoin((Frame)head22611e72.getHead());
				return env.lookupVariable(SymbolAtoms.Type);
			}
			else if((head22611e72=MatchPlainArgs(expvalue148,cframe149,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)head22611e72.getHead());
				return env.lookupVariable(SymbolAtoms.Type);
			}
			else
			{
				// With no pattern matched, AmpersandVariant is called with no arguments, and its
				// result is reported as the type.
				head22611e72 = PairFrame.nil;
				env=env.adjoin((Frame)head22611e72.getHead());
				return env.lookupVariable(SymbolAtoms.AmpersandVariant).apply(Compound.nil, null, globals);
			}
		}
		public Flowable MatchOptionalArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a SegmentAtom is scanned. segmentValue supplies its elements as a plain list.
			if(exp is SegmentAtom)
			{
				return MatchOptionalArgsSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchOptionalArgsSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ScanOptionalArgs(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries each suffix in turn with S bound to the elements skipped so far.
		/// MatchLastOptionalArg accepts only a one-element suffix, so S ends up covering everything
		/// before the last element. Example: for (a b c), the suffixes (a b c) and (b c) fail the
		/// length test, and (c) is tried with S covering (a b).
		/// </summary>
		public Flowable ScanOptionalArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe114=cframe;
			Flowable resultf24cad24 = null;
			// A new SegmentAtom is made for each call, and its end moves only after a failed
			// attempt, so a frame that has already been returned keeps the segment it matched
			// with.
			SegmentAtom forsegment140 = new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(SymbolAtoms.S,(Flowable)forsegment140));
			while (exp!=Compound.nil)
			{
				
				if((resultf24cad24=MatchLastOptionalArg(exp,cframe,env,globals))!=KStream.theEmptyStream)
				{
					// A match is returned interleaved with a promise labelled 8. call turns that
					// promise into a new scan from exp.cdr, using the frame saved before S was
					// bound.
					return resultf24cad24.interleave(new GenericPromise(this, 8, exp, iseg, cframe114, env, globals));
				}
				exp=exp.cdr;
				forsegment140.setEnd(exp);
			}
			// The loop stops at the empty suffix. This last attempt fails the length test, which
			// ends the stream.
			return MatchLastOptionalArg(exp,cframe,env,globals);
		}
		public Flowable MatchLastOptionalArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp!=Compound.nil && exp.cdr==Compound.nil))
			{
				return MatchOptionalArg(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchOptionalArg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result is treated as a compound whose cdr holds the argument's parts
			// after the AmpersandArg functor.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandArg))!=null)
			{
				return MatchOptionalArgParts(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchOptionalArgParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				// The first part must be a bare (&optional) marker. For each frame it yields, the
				// continuation labelled 7 matches the remaining parts through
				// MatchOptionalArgRest.
				return MatchOptionalMarker(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchOptionalArgRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ScanOptionalArgByvals(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Consumes leading (&amp;byval) items greedily, binds ByvalQuery to the consumed run, and
		/// hands the first non-byval position to MatchOptionalTypeNameDefault. Example: parts
		/// ((&amp;byval) Integer x 5) consume one byval item, then give Type = Integer, Name = x,
		/// and a DefaultVal covering (5).
		/// </summary>
		public Flowable ScanOptionalArgByvals(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame cframe112=cframe;
			SegmentAtom forsegment139 = new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(SymbolAtoms.ByvalQuery,(Flowable)forsegment139));
			while (exp!=Compound.nil)
			{
				
				if((result=MatchByvalItem(exp.car,cframe112,env,globals))!=KStream.theEmptyStream)
				{
					exp=exp.cdr;
					// A byval match that yields one frame is carried into the next iteration. If
					// it yields several frames, each one resumes the scan from the next item
					// through the continuation labelled 6.
					if(result.isSingletonStream())
					{
						cframe112=(Frame)result.getHead();
					}
					else
					{
						return result.flatmap(new GenericInternalFunction(this, 6, exp, iseg, env, globals));
					}
				}
				else
				{
					// The first item that is not a byval marker ends the run. The frame holding
					// ByvalQuery is passed on, not the per-item frame.
					return MatchOptionalTypeNameDefault(exp, cframe, env, globals);
				}
				forsegment139.setEnd(exp);
			}
			// Running out of items leaves no type or name, so MatchOptionalTypeNameDefault returns
			// the empty stream.
			return MatchOptionalTypeNameDefault(exp, cframe, env, globals);
		}
		public Flowable MatchByvalItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchByvalMarker(exp, cframe, env, globals);
		}
		/// <summary>
		/// Needs at least two items: the first is bound to Type and the second to Name. Whatever
		/// follows, possibly nothing, becomes the DefaultVal segment. With fewer than two items the
		/// match fails.
		/// </summary>
		public Flowable MatchOptionalTypeNameDefault(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(SymbolAtoms.Type,(Flowable) exp.car));
				exp=exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if(exp!=Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(SymbolAtoms.Name,(Flowable) exp.car));
				exp=exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindDefaultValue(exp, exp, cframe, env, globals);
		}
		public Flowable BindDefaultValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// DefaultVal spans from exp to the list end, so (5) gives a one-element segment and an
			// empty rest gives an empty segment. iseg is not used here.
			return cframe=cframe.addBinding(new Binding(SymbolAtoms.DefaultVal,(Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchByvalMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches only an exact (&byval) form, because any argument after the functor makes
			// MatchByvalMarkerEnd fail. The marker binds nothing, so the frame is returned
			// unchanged.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandByval))!=null)
			{
				return MatchByvalMarkerEnd(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchByvalMarkerEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp==Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchOptionalMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Like MatchByvalMarker, this accepts only a bare (&optional) form and adds no
			// binding.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandOptional))!=null)
			{
				return MatchOptionalMarkerEnd(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchOptionalMarkerEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp==Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs the same last-element scan as the optional path. Here the last element must be an
		/// &amp;arg form whose parts end in exactly a type and a name.
		/// </summary>
		public Flowable MatchPlainArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
			{
				return MatchPlainArgsSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPlainArgsSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ScanPlainArgs(exp, exp, cframe, env, globals);
		}
		public Flowable ScanPlainArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe113=cframe;
			Flowable resultf24cad23 = null;
			SegmentAtom forsegment137 = new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(SymbolAtoms.S,(Flowable)forsegment137));
			while (exp!=Compound.nil)
			{
				
				if((resultf24cad23=MatchLastPlainArg(exp,cframe,env,globals))!=KStream.theEmptyStream)
				{
					// The promise labelled 5 resumes the scan at exp.cdr with the frame saved
					// before S was bound.
					return resultf24cad23.interleave(new GenericPromise(this, 5, exp, iseg, cframe113, env, globals));
				}
				exp=exp.cdr;
				forsegment137.setEnd(exp);
			}
			return MatchLastPlainArg(exp,cframe,env,globals);
		}
		public Flowable MatchLastPlainArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp!=Compound.nil && exp.cdr==Compound.nil))
			{
				return MatchPlainArg(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPlainArg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Shares the AmpersandArg test with MatchOptionalArg. The difference lies only in how
			// the parts are matched afterwards.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandArg))!=null)
			{
				return MatchPlainArgParts(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPlainArgParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ScanPlainArgByvals(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Byval to every part before the suffix that MatchTypeAndName accepts. Because that
		/// suffix needs exactly two items, Byval is all parts but the last two, and its items are
		/// not checked against any marker. Example: ((&amp;byval) Integer x) gives Byval =
		/// ((&amp;byval)), Type = Integer and Name = x.
		/// </summary>
		public Flowable ScanPlainArgByvals(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe110=cframe;
			Flowable resultf24cad22 = null;
			SegmentAtom forsegment135 = new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(SymbolAtoms.Byval,(Flowable)forsegment135));
			while (exp!=Compound.nil)
			{
				
				if((resultf24cad22=MatchTypeAndName(exp,cframe,env,globals))!=KStream.theEmptyStream)
				{
					// The promise labelled 4 continues the search at exp.cdr with the frame saved
					// before Byval was bound.
					return resultf24cad22.interleave(new GenericPromise(this, 4, exp, iseg, cframe110, env, globals));
				}
				exp=exp.cdr;
				forsegment135.setEnd(exp);
			}
			// For an empty parts list, this attempt on the empty suffix is the only one made.
			return MatchTypeAndName(exp,cframe,env,globals);
		}
		/// <summary>
		/// Accepts a list of exactly two items, binding Type to the first and Name to the second.
		/// </summary>
		public Flowable MatchTypeAndName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length()==2)
			{
				cframe=cframe.addBinding(new Binding(SymbolAtoms.Type,(Flowable) exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(SymbolAtoms.Name,(Flowable) exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the single argument to Decls for RecordDecls. Other arities give the empty stream.
		/// </summary>
		public Flowable BindRecordDeclsArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe1 = PairFrame.nil;
			if((exp!=Compound.nil && exp.cdr==Compound.nil))
			{
				cframe1 = cframe1.addBinding(new Binding(SymbolAtoms.Decls,(Flowable) exp.car));
				return cframe1;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable RecordDecls(Environment env, Globals globals)
		{
			// Builds a fresh closure with id 2 (RecordDecl) over the current environment and calls
			// IterSegment with that closure and the Decls value as its two arguments.
			return env.lookupVariable(SymbolAtoms.IterSegment).apply(new RecordFlow(2, env, globals).crossCons(env.lookupVariable(SymbolAtoms.Decls).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the single argument to Decl for RecordDecl, the step IterSegment is given.
		/// </summary>
		public Flowable BindRecordDeclArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe1 = PairFrame.nil;
			if((exp!=Compound.nil && exp.cdr==Compound.nil))
			{
				cframe1 = cframe1.addBinding(new Binding(SymbolAtoms.Decl,(Flowable) exp.car));
				return cframe1;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable RecordDecl(Environment env, Globals globals)
		{
			return RecordDeclBody(env, globals);
		}
		public Flowable RecordDeclBody(Environment env, Globals globals)
		{
			Sexp expvalue150 = env.lookupVariable(SymbolAtoms.Decl).getHead();
			Flowable head22611e71 = null;
			Frame cframe151 = PairFrame.nil;
			// Only the first frame of a Dim match is used. A declaration that is not a Dim form
			// yields nil and stores nothing.
			if((head22611e71=MatchDim(expvalue150,cframe151,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)head22611e71.getHead());
				return StoreDeclName(env, globals);
			}
			else
			{
				return Compound.nil;
			}
		}
		/// <summary>
		/// Reads the value Gethash returns for CurrentModuleName and WithEventsTable. If it is a
		/// segment, its elements are bound to List, and Puthash stores a new segment of those
		/// elements with Name appended. Otherwise a one-element segment holding Name is stored.
		/// Example: stored (a b) with Name c becomes (a b c).
		/// </summary>
		public Flowable StoreDeclName(Environment env, Globals globals)
		{
			Sexp expvalue152 = env.lookupVariable(SymbolAtoms.Gethash).apply(env.lookupVariable(SymbolAtoms.CurrentModuleName).crossCons(env.lookupVariable(SymbolAtoms.WithEventsTable).crossCons(Compound.nil)), null, globals).getHead();
			Flowable head22611e72 = null;
			Frame cframe153 = PairFrame.nil;
			if((head22611e72=MatchStoredNames(expvalue152,cframe153,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)head22611e72.getHead());
				// crossAppend places the List segment's elements ahead of Name in the arguments to
				// Segment.
				return env.lookupVariable(SymbolAtoms.Puthash).apply(env.lookupVariable(SymbolAtoms.CurrentModuleName).crossCons(env.lookupVariable(SymbolAtoms.WithEventsTable).crossCons(env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.List).crossAppend(env.lookupVariable(SymbolAtoms.Name).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
			}
			else
			{
				head22611e72 = PairFrame.nil;
				env=env.adjoin((Frame)head22611e72.getHead());
				return env.lookupVariable(SymbolAtoms.Puthash).apply(env.lookupVariable(SymbolAtoms.CurrentModuleName).crossCons(env.lookupVariable(SymbolAtoms.WithEventsTable).crossCons(env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.Name).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
			}
		}
		public Flowable MatchStoredNames(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
			{
				return MatchStoredNamesSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchStoredNamesSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindStoredNames(exp, exp, cframe, env, globals);
		}
		public Flowable BindStoredNames(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// List takes every element of the stored segment. iseg is not used.
			return cframe=cframe.addBinding(new Binding(SymbolAtoms.List,(Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Matches a form headed by AmpersandDim. Its parts are split into Mods, a run of VbType
		/// items, and a single name.
		/// </summary>
		public Flowable MatchDim(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandDim))!=null)
			{
				return MatchDimParts(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchDimParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ScanDimMods(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Mods takes each prefix in turn, shortest first, until the rest splits into VbType items
		/// followed by exactly one name. Example: for parts (m T x) where only T passes the VbType
		/// check, (m T x) fails because m is not a type and three items remain. Then (T x) matches
		/// with Mods = (m), Type = (T) and Name = x.
		/// </summary>
		public Flowable ScanDimMods(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe117=cframe;
			Flowable resultf24cad18 = null;
			SegmentAtom forsegment132 = new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(SymbolAtoms.Mods,(Flowable)forsegment132));
			while (exp!=Compound.nil)
			{
				
				if((resultf24cad18=MatchDimTypeAndName(exp,cframe,env,globals))!=KStream.theEmptyStream)
				{
					// Later frames come from the promise labelled 3, such as Mods = (m T) with an
					// empty Type. RecordDeclBody reads only the first frame.
					return resultf24cad18.interleave(new GenericPromise(this, 3, exp, iseg, cframe117, env, globals));
				}
				exp=exp.cdr;
				forsegment132.setEnd(exp);
			}
			return MatchDimTypeAndName(exp,cframe,env,globals);
		}
		public Flowable MatchDimTypeAndName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ScanDimTypes(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Consumes VbType items greedily while binding Type to the consumed run, then requires
		/// exactly one remaining item as the name. An empty run is allowed. If the last item itself
		/// passes the VbType check, the loop consumes it and reaches the empty list, which
		/// MatchDimName rejects.
		/// </summary>
		public Flowable ScanDimTypes(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe116=cframe;
			Flowable resultf24cad17 = null;
			SegmentAtom forsegment131 = new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(SymbolAtoms.Type,(Flowable)forsegment131));
			while (exp!=Compound.nil)
			{
				
				if((resultf24cad17=MatchVbType(exp.car,cframe116,env,globals))!=KStream.theEmptyStream)
				{
					exp=exp.cdr;
					if(resultf24cad17.isSingletonStream())
					{
						cframe116=(Frame)resultf24cad17.getHead();
					}
					else
					{
						// If a type check yields several frames, each resumes the scan through the
						// continuation labelled 2.
						return resultf24cad17.flatmap(new GenericInternalFunction(this, 2, exp, iseg, env, globals));
					}
				}
				else
				{
					return MatchDimName(exp, cframe, env, globals);
				}
				forsegment131.setEnd(exp);
			}
			return MatchDimName(exp, cframe, env, globals);
		}
		/// <summary>
		/// Passes the frame through unchanged when AMHelper.isType accepts exp as a VbType. No
		/// binding is added.
		/// </summary>
		public Flowable MatchVbType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!AMHelper.isType(SymbolAtoms.VbType, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		/// <summary>
		/// Succeeds only when exactly one item is left, and binds it to Name.
		/// </summary>
		public Flowable MatchDimName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp!=Compound.nil && exp.cdr==Compound.nil))
			{
				cframe=cframe.addBinding(new Binding(SymbolAtoms.Name,(Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the single argument to Mods for HasWithEvents. Other arities give the empty
		/// stream.
		/// </summary>
		public Flowable BindHasWithEventsArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe1 = PairFrame.nil;
			if((exp!=Compound.nil && exp.cdr==Compound.nil))
			{
				cframe1 = cframe1.addBinding(new Binding(SymbolAtoms.Mods,(Flowable) exp.car));
				return cframe1;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable HasWithEvents(Environment env, Globals globals)
		{
			// Any head from the body other than Globals.FALSE is reported as Globals.TRUE.
			if(HasWithEventsBody(env, globals).getHead()!=Globals.FALSE)
			{
				Flowable a = Globals.TRUE;
				return a;
			}
			else return Globals.FALSE;
		}
		public Flowable HasWithEventsBody(Environment env, Globals globals)
		{
			Sexp expvalue154 = env.lookupVariable(SymbolAtoms.Mods).getHead();
			Flowable head22611e71 = null;
			Frame cframe155 = PairFrame.nil;
			// Only whether a match exists matters. The Before and After segments it binds are
			// discarded.
			if((head22611e71=MatchWithEventsMods(expvalue154,cframe155,env,globals))!=KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		public Flowable MatchWithEventsMods(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Non-segment modifiers never match, so the result is Globals.FALSE.
			if(exp is SegmentAtom)
			{
				return MatchWithEventsModsSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchWithEventsModsSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ScanWithEventsMods(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries each position in turn, with Before bound to the items ahead of it, so a bare
		/// (&amp;withevents) anywhere in Mods matches. Example: for (a (&amp;withevents) b), the
		/// first attempt fails on a, and the second matches with Before = (a) and After = (b).
		/// </summary>
		public Flowable ScanWithEventsMods(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe118=cframe;
			Flowable resultf24cad16 = null;
			SegmentAtom forsegment129 = new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(SymbolAtoms.Before,(Flowable)forsegment129));
			while (exp!=Compound.nil)
			{
				
				if((resultf24cad16=MatchWithEventsAt(exp,cframe,env,globals))!=KStream.theEmptyStream)
				{
					// The promise labelled 1 goes on to look for later marker positions, using the
					// frame saved before Before was bound.
					return resultf24cad16.interleave(new GenericPromise(this, 1, exp, iseg, cframe118, env, globals));
				}
				exp=exp.cdr;
				forsegment129.setEnd(exp);
			}
			return MatchWithEventsAt(exp,cframe,env,globals);
		}
		public Flowable MatchWithEventsAt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				// The item here must be a bare (&withevents) form. For each frame, the
				// continuation labelled 0 binds the remaining items to After.
				return MatchWithEventsMarker(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchWithEventsRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindAfterWithEvents(exp, exp, cframe, env, globals);
		}
		public Flowable BindAfterWithEvents(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// After spans from exp to the list end. iseg is not used.
			return cframe=cframe.addBinding(new Binding(SymbolAtoms.After,(Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchWithEventsMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Like the other marker checks, this accepts only the functor with no arguments after
			// it.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandWithEvents))!=null)
			{
				return MatchWithEventsMarkerEnd(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchWithEventsMarkerEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp==Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Resumes a suspended match. Promise labels 8, 5, 4, 3 and 1 restart a scan one step past
		/// the suffix stored in state[0], using the frame saved in state[2]. Function labels 7, 6,
		/// 2 and 0 take the frame produced by the previous match as arg. Any other label returns
		/// null.
		/// </summary>
		public 			override Flowable call(int label, object[] state, Sexp arg){
			Flowable ret = null;
			switch(label){
			case 8:
				ret = ScanOptionalArgs(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], 
					(Environment)state[3], (Globals)state[4]);
				break;			
			case 7:
				ret = MatchOptionalArgRest((Compound)state[0], (Frame)arg, (Environment)state[1], 
					(Globals)state[2]);
				break;
			case 6:
				ret = ScanOptionalArgByvals((Compound)state[0], (Compound)state[1], (Frame)arg, 
					(Environment)state[2], (Globals)state[3]);
				break;
			case 5:
				ret = ScanPlainArgs(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], 
					(Environment)state[3], (Globals)state[4]);
				break;
			case 4:
				ret = ScanPlainArgByvals(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], 
					(Environment)state[3], (Globals)state[4]);
				break;
			case 3:
				ret = ScanDimMods(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], 
					(Environment)state[3], (Globals)state[4]);
				break;
			case 2:
				ret = ScanDimTypes((Compound)state[0], (Compound)state[1], (Frame)arg, 
					(Environment)state[2], (Globals)state[3]);
				break;
			case 1:
				ret = ScanWithEventsMods(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], 
					(Environment)state[3], (Globals)state[4]);
				break;
			case 0:
				ret = MatchWithEventsRest((Compound)state[0], (Frame)arg, (Environment)state[1], 
					(Globals)state[2]);
				break;
								}
			return ret;
		}
		/// <summary>
		/// closureid chooses what apply runs: 0 HasWithEvents, 1 RecordDecls, 2 RecordDecl, 3
		/// LastArgType. The globals parameter is not stored.
		/// </summary>
		public int closureid = 0;public RecordFlow(int cid, Environment env, Globals globals) : base(env){closureid = cid;}
		/// <summary>
		/// Each case binds the argument list to one variable and runs the body in the closure
		/// environment extended with that frame. When that binding fails (any count other than one
		/// argument), exp decides the result: Callxoperator gives the empty stream, any other
		/// symbol is returned as is, and anything else raises OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable cframe = null;
			Flowable cframe1 = null;
			switch (closureid)
				{
					case 2:
						cframe1 = BindRecordDeclArgs(args, env, globals);
						if (cframe1!=KStream.theEmptyStream)
							{
								cframe = RecordDecl(env.adjoin((Frame)cframe1.getHead()), globals);
							}
						break;
					case 3:
						cframe1 = BindLastArgTypeArgs(args, env, globals);
						if (cframe1!=KStream.theEmptyStream)
							{
								cframe = LastArgType(env.adjoin((Frame)cframe1.getHead()), globals);
							}
						break;
					case 1:
						cframe1 = BindRecordDeclsArgs(args, env, globals);
						if (cframe1!=KStream.theEmptyStream)
							{
								cframe = RecordDecls(env.adjoin((Frame)cframe1.getHead()), globals);
							}
						break;
					case 0:
						cframe1 = BindHasWithEventsArgs(args, env, globals);
						if (cframe1!=KStream.theEmptyStream)
							{
								cframe = HasWithEvents(env.adjoin((Frame)cframe1.getHead()), globals);
							}
						break;
				}
			if (cframe1==KStream.theEmptyStream)
				{
					if (exp==SymbolAtoms.Callxoperator)
						{
							cframe = KStream.theEmptyStream;
						}
					else if (exp is SymbolAtom)
						{
							cframe = exp;
						}
					else
						{
							throw new OutOfTheLanguageException(exp);
						}
				}
			return cframe;
		}
		/// <summary>
		/// Copies the closure with the same closureid over a different environment. Null is passed
		/// for globals because the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RecordFlow(closureid,env,null);
		}
	}
}
