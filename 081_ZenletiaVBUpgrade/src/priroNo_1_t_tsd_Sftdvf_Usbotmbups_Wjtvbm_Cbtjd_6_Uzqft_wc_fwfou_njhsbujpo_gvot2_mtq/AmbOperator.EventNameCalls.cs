/*
 * Pattern-matches parsed s-expressions for call and funcall forms whose identifier string splits
 * at an underscore into a name before it and an event-style name after it, producing streams of
 * binding frames. Each matcher returns KStream.theEmptyStream on failure and the extended Frame on
 * success. Each step passes the part it has peeled off to the next: functor check, argument count,
 * string atom, character list, then a left-to-right scan for the splitting underscore. Matched
 * pieces are bound in the frame as Item, ComName, EvenName and Params, with names held as
 * SegmentAtom start and end references into the character list. Where a step can yield several
 * frames, the remaining work goes to GenericInternalFunction or GenericPromise objects tagged with
 * a numeric id.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq
{
	public partial class AmbOperator : ClosureAtom
	{		
		/// <summary>
		/// Succeeds only when the list is non-empty and its head equals the underscore character
		/// atom. That character is dropped, and the rest, passed as both the cursor and the segment
		/// start, must form an event name. An empty list or any other first character gives the
		/// empty stream.
		/// </summary>
		public Flowable MatchUnderscoreEventName( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != Compound.nil && exp.car.equalp(CachedConstants.CharAtomUnderscore))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchEventNameSegment( exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds EvenName to a SegmentAtom that starts at iseg and whose end is advanced after each
		/// accepted character, so the binding already in the frame grows as the scan goes. Every
		/// character must be a non-underscore. The first underscore sends a non-nil list to
		/// MatchEventNameEnd, which fails. Example: for the characters of Click the segment ends at
		/// nil and the frame is returned; for Cl_ick the match fails at the underscore.
		/// </summary>
		public Flowable MatchEventNameSegment( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable checkFlowable= null;
			Frame checkFrame= cframe;
			SegmentAtom segAtom;
			// Create the segment atom and assign it to section variable
			cframe= cframe.addBinding( new Binding(Symbols.EvenName, segAtom= new SegmentAtom(iseg, exp)));
			while((object) exp != Compound.nil)
			{
				if ((object)( checkFlowable= MatchEventNameChar(exp.car, checkFrame, env, globals)) != KStream.theEmptyStream)
				{

					exp= exp.cdr;
					// A single result frame lets the scan continue inline with that frame.
					// Otherwise the rest of the list and the segment start go to continuation 9,
					// which is flatmapped over the frames of the check.
					if (checkFlowable.isSingletonStream())
					{
						checkFrame= (Frame)checkFlowable.getHead();
					}
					else
					{
						return checkFlowable.flatmap(new GenericInternalFunction(this, 9, exp, iseg, env, globals));
					}
				}
				else
				{
					return MatchEventNameEnd( exp, cframe, env, globals);
				}
				// The end moves only after a character is consumed, so it points at the first
				// character not yet in the segment; an empty list leaves start and end equal.
				segAtom.setEnd(exp);
			}
			// Reached only with the list exhausted, so this returns the frame holding the EvenName
			// binding.
			return MatchEventNameEnd( exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Inverts MatchUnderscoreChar: an underscore fails, and any other character succeeds with
		/// the unchanged frame.
		/// </summary>
		public Flowable MatchEventNameChar( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (MatchUnderscoreChar(exp, cframe, env, globals) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchEventNameEnd( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only on an exhausted list; a leftover character means the scan stopped at
			// an underscore.
			if ((object) exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchUnderscoreChar( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(CachedConstants.CharAtomUnderscore))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression yields null when exp is not headed by the call symbol.
		/// Otherwise its result is used as a Compound whose cdr is the argument list.
		/// </summary>
		public Flowable MatchCall( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp= WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallSymbol)) != null)
			{
				return MatchCallArgs( ((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs at least one argument. The first must match the dot form, and for each frame that
		/// match yields, continuation 8 receives the remaining arguments. No arguments gives the
		/// empty stream.
		/// </summary>
		public Flowable MatchCallArgs( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != Compound.nil)
			{
				return MatchCallDot( exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchCallParams( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindCallParams( exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Params to a segment from the given list to nil, so it covers every remaining
		/// argument. With no arguments the segment is empty and the match still succeeds.
		/// </summary>
		public Flowable BindCallParams( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe= cframe.addBinding( new Binding(Symbols.Params, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchCallDot( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp= WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotSymbol)) != null)
			{
				return MatchCallDotArgs( ((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Expects exactly two arguments: the first is bound as Item whatever its shape, and the
		/// second must be an id form. Zero arguments fail before any binding; one argument, or
		/// three or more, fail after it.
		/// </summary>
		public Flowable MatchCallDotArgs( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != Compound.nil)
			{
				cframe= cframe.addBinding( new Binding(Symbols.Item, exp.car));
				exp= exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ((object) exp != Compound.nil && (object) exp.cdr == Compound.nil)
			{
				return MatchCallId( exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchCallId( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp= WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol)) != null)
			{
				return MatchCallIdArgs( ((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The id form must carry exactly one argument. MatchCallIdString then requires it to be a
		/// StringAtom, whose characters become a list for the name scan.
		/// </summary>
		public Flowable MatchCallIdArgs( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != Compound.nil && (object) exp.cdr == Compound.nil)
			{
				return MatchCallIdString( exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchCallIdString( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchCallIdChars( ((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchCallIdChars( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchCallComNameSegment( exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans the character list for the underscore that splits it into ComName and EvenName.
		/// ComName is bound first to a segment from the start to the current position, and its end
		/// moves past each character tried. At each position MatchCallUnderscore succeeds only if
		/// the character is an underscore and nothing after it is one, so the first success is at
		/// the last underscore. Example: my_btn_Click fails at the first underscore because
		/// btn_Click still holds one, then succeeds at the second with ComName my_btn and EvenName
		/// Click.
		/// </summary>
		public Flowable MatchCallComNameSegment( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame filterFrame= cframe;
			Flowable checkFlowable= null;
			SegmentAtom segAtom;
			// Create the segment atom and assign it to section variable
			cframe= cframe.addBinding( new Binding(Symbols.ComName, segAtom= new SegmentAtom(iseg, exp)));
			while((object) exp != Compound.nil)
			{
				if ((object)( checkFlowable= MatchCallUnderscore(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{

					// The split found here heads the stream and is interleaved with promise 7.
					// That promise receives the current position, the segment start, and the frame
					// from before the ComName binding.
					return checkFlowable.interleave(new GenericPromise(this, 7, exp, iseg, filterFrame, env, globals));
				}
				exp= exp.cdr;
				segAtom.setEnd(exp);
			}
			// With the list exhausted this call fails, since MatchCallUnderscore needs a non-empty
			// list. A string with no underscore therefore gives the empty stream.
			return MatchCallUnderscore( exp, cframe, env, globals);
		}
		
		/// <summary>
		/// A trailing underscore leaves an empty rest, which still succeeds with an empty EvenName,
		/// and a leading underscore gives an empty ComName. Example: Button1_ yields ComName
		/// Button1 and an empty EvenName.
		/// </summary>
		public Flowable MatchCallUnderscore( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != Compound.nil && exp.car.equalp(CachedConstants.CharAtomUnderscore))
			{
				exp= exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchCallEventNameSegment( exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same scan as MatchEventNameSegment, but on the frame that already holds Item and
		/// ComName, with continuation 6 used when a check does not give a single frame.
		/// </summary>
		public Flowable MatchCallEventNameSegment( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable checkFlowable= null;
			Frame checkFrame= cframe;
			SegmentAtom segAtom;
			// Create the segment atom and assign it to section variable
			cframe= cframe.addBinding( new Binding(Symbols.EvenName, segAtom= new SegmentAtom(iseg, exp)));
			while((object) exp != Compound.nil)
			{
				if ((object)( checkFlowable= MatchCallEventNameChar(exp.car, checkFrame, env, globals)) != KStream.theEmptyStream)
				{

					exp= exp.cdr;
					if (checkFlowable.isSingletonStream())
					{
						checkFrame= (Frame)checkFlowable.getHead();
					}
					else
					{
						return checkFlowable.flatmap(new GenericInternalFunction(this, 6, exp, iseg, env, globals));
					}
				}
				else
				{
					return MatchCallEventNameEnd( exp, cframe, env, globals);
				}
				segAtom.setEnd(exp);
			}
			return MatchCallEventNameEnd( exp, cframe, env, globals);
		}
		
		public Flowable MatchCallEventNameChar( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (MatchCallUnderscoreChar(exp, cframe, env, globals) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchCallEventNameEnd( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchCallUnderscoreChar( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(CachedConstants.CharAtomUnderscore))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Funcall counterpart of the call match. The first argument is the id form directly, with
		/// no dot form and no Item binding, and continuation 5 gets the remaining arguments for
		/// each frame.
		/// </summary>
		public Flowable MatchFuncall( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp= WfeHelper.wfeFunctorCheckExpression(exp, Symbols.FuncallSymbol)) != null)
			{
				return MatchFuncallArgs( ((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchFuncallArgs( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != Compound.nil)
			{
				return MatchFuncallId( exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds Params to every remaining argument, as BindCallParams does; an empty list yields
		/// an empty segment.
		/// </summary>
		public Flowable MatchFuncallParams( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindFuncallParams( exp, exp, cframe, env, globals);
		}
		
		public Flowable BindFuncallParams( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe= cframe.addBinding( new Binding(Symbols.Params, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchFuncallId( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp= WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol)) != null)
			{
				return MatchFuncallIdArgs( ((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchFuncallIdArgs( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != Compound.nil && (object) exp.cdr == Compound.nil)
			{
				return MatchFuncallIdString( exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchFuncallIdString( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchFuncallIdChars( ((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchFuncallIdChars( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFuncallComNameSegment( exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same left-to-right underscore scan as MatchCallComNameSegment, binding ComName and using
		/// promise 4 for the interleaved results.
		/// </summary>
		public Flowable MatchFuncallComNameSegment( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame filterFrame= cframe;
			Flowable checkFlowable= null;
			SegmentAtom segAtom;
			// Create the segment atom and assign it to section variable
			cframe= cframe.addBinding( new Binding(Symbols.ComName, segAtom= new SegmentAtom(iseg, exp)));
			while((object) exp != Compound.nil)
			{
				if ((object)( checkFlowable= MatchFuncallUnderscore(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{

					return checkFlowable.interleave(new GenericPromise(this, 4, exp, iseg, filterFrame, env, globals));
				}
				exp= exp.cdr;
				segAtom.setEnd(exp);
			}
			return MatchFuncallUnderscore( exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires a non-empty list headed by the underscore character. The rest goes to
		/// EvaluateSequence as both the list and the segment start, so the remainder is not held to
		/// the no-underscore rule of the call variant.
		/// </summary>
		public Flowable MatchFuncallUnderscore( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != Compound.nil && exp.car.equalp(CachedConstants.CharAtomUnderscore))
			{
				exp= exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return EvaluateSequence( exp, exp, cframe, env, globals);
		}
	}
}
