/*
 * Matches a property form and its string argument character by character, binding pieces of it
 * into a frame, and then uses values stored under those symbols to add a property to a keyed
 * object. The matchers return either KStream.theEmptyStream for no match or a frame extended with
 * bindings, and a later step adjoins that frame to the environment. On the string,
 * MatchHeaderSymbols requires a fixed run of character atoms, MatchSegmentItems binds Index to the
 * characters up to a CharCloseParen, and BindTail binds PropNameText to what follows. ExecuteRule
 * reads PropNameText, PropInfoEntry and Index from the environment, looks the object up in the
 * VbObjects hash, and hands it to ProcessBody, which builds a new object or extends the found one.
 */
using System.Runtime.CompilerServices;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.PatternMatching3
{
	public partial class PatternMatchClosure4 : ClosureAtom
	{
		/// <summary>
		/// Runs its steps in a fixed order, because each reads variables set by the one before it:
		/// NewProp, then the object name, then the type, then the hash lookup, then ProcessBody.
		/// Every call is forced with forceAllSolutions so its side effects on env happen before the
		/// next step.
		/// </summary>
		public Flowable ExecuteRule(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(ParserSymbols.NewProp, env.lookupVariable(ParserSymbols.VbProp).apply(env.lookupVariable(ParserSymbols.StringKeyword).apply(env.lookupVariable(ParserSymbols.PropNameText).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.PropInfoEntry).crossAppend(Compound.nil)), null, globals))).forceAllSolutions();
			// The key string starts with the character atoms CharG through CharUnderscore followed
			// by the Index characters, then UnderscoreName, then CtrlName, all joined by
			// StringAppend.
			env.setVariable(ParserSymbols.VbObjectName, env.lookupVariable(ParserSymbols.StringAppend).apply(env.lookupVariable(ParserSymbols.StringKeyword).apply(((Sexp) SexpressionAtomTable.CharG).crossCons(((Sexp) SexpressionAtomTable.CharR).crossCons(((Sexp) SexpressionAtomTable.CharO).crossCons(((Sexp) SexpressionAtomTable.CharU).crossCons(((Sexp) SexpressionAtomTable.CharP).crossCons(((Sexp) SexpressionAtomTable.CharUnderscore).crossCons(env.lookupVariable(ParserSymbols.Index).crossAppend(Compound.nil))))))), null, globals).crossCons(((Sexp) SexpressionAtomTable.UnderscoreName).crossCons(env.lookupVariable(ParserSymbols.CtrlName).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
			// The one-element list holding SSGroupName is built on the first call and cached in
			// SexpressionAtomTable.UnsetCompound14, so later calls reuse the same list.
			env.setVariable(ParserSymbols.VbObjectType, env.lookupVariable(ParserSymbols.TypeMarker).apply(SexpressionAtomTable.UnsetCompound14 != null ? SexpressionAtomTable.UnsetCompound14 : (SexpressionAtomTable.UnsetCompound14 = new Compound((Sexp) SexpressionAtomTable.SSGroupName, Compound.nil)), null, globals)).forceAllSolutions();
			// Gethash takes the key first and the table second, so VbObject becomes whatever
			// VbObjects holds under the name just built.
			env.setVariable(ParserSymbols.VbObject, env.lookupVariable(ParserSymbols.Gethash).apply(env.lookupVariable(ParserSymbols.VbObjectName).crossCons(env.lookupVariable(ParserSymbols.VbObjects).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			ProcessBody(env, globals).forceAllSolutions();
			// InsertVb becomes TRUE when IsNull yields FALSE for VbObject, and FALSE otherwise.
			return env.setVariable(ParserSymbols.InsertVb, env.lookupVariable(ParserSymbols.IsNull).apply(env.lookupVariable(ParserSymbols.VbObject).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE);
		}
		
		/// <summary>
		/// Tries two shapes of VbObject in order: an empty lookup result first, then an object
		/// form, and it leaves VbObject alone and returns nil when neither fits.
		/// </summary>
		public Flowable ProcessBody(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(ParserSymbols.VbObject).getHead();
			Flowable cframes = null;
			Frame cframe = PairFrame.nil;
			// A nil lookup result means no object was stored under the key, so a fresh object is
			// built from VbObjectType, VbObjectName and NewProp.
			bool _wc_ = (cframes = this.CheckEndOfList(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream;
			if (_wc_)
			{
				env = env.adjoin((Frame) cframes.getHead());
				return env.setVariable(ParserSymbols.VbObject, env.lookupVariable(ParserSymbols.RubyObject).apply(env.lookupVariable(ParserSymbols.VbObjectType).crossCons(env.lookupVariable(ParserSymbols.VbObjectName).crossCons(env.lookupVariable(ParserSymbols.NewProp).crossCons(Compound.nil))), null, globals));
			}
			// An existing object is rebuilt with its type and name unchanged and NewProp appended
			// after its earlier properties; for example, (t n p1) becomes (t n p1 NewProp) under
			// RubyObject.
			_wc_ = (cframes = this.MatchFunctorArguments(exp, cframe, env, globals)) != KStream.theEmptyStream;
			if (_wc_)
			{
				env = env.adjoin((Frame) cframes.getHead());
				return env.setVariable(ParserSymbols.VbObject, env.lookupVariable(ParserSymbols.RubyObject).apply(env.lookupVariable(ParserSymbols.VbType).crossCons(env.lookupVariable(ParserSymbols.VbName).crossCons(env.lookupVariable(ParserSymbols.VbProps).crossAppend(env.lookupVariable(ParserSymbols.NewProp).crossCons(Compound.nil)))), null, globals));
			}
			return Compound.nil;
		}
		
		/// <summary>
		/// When the functor check returns a value, the code treats it as a Compound headed by
		/// RubyObject and passes only its arguments on.
		/// </summary>
		public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.RubyObject)) != null)
			{
				return this.BindPairArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs at least two arguments: VbType takes the first and VbName the second, and a list
		/// of zero or one argument gives the empty stream.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool _wc_ = exp != Compound.nil;
			if (_wc_)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.VbType, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			_wc_ = exp != Compound.nil;
			if (_wc_)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.VbName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.BindRemainderSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The SegmentAtom runs from exp to the end of the list, so VbProps can be empty when the
		/// object had only a type and a name.
		/// </summary>
		public Flowable BindRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.VbProps, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// The test is a reference comparison with Compound.nil, so only that exact empty list
		/// matches.
		/// </summary>
		public Flowable CheckEndOfList(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!(expr == Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchSequenceHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
			{
				return this.ExpandSequence(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Each frame from matching the first argument is passed, with the remaining arguments, env
		/// and globals, to a GenericInternalFunction of this closure through flatmap.
		/// </summary>
		public Flowable ExpandSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return this.MatchStringAtom2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 29, new object[]{exp.cdr, env, globals }) );
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable CaptureSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindSegment3(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds PropInfoEntry to everything from exp to the end of the list.
		/// </summary>
		public Flowable BindSegment3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.PropInfoEntry, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchStringAtom2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return this.MatchHeaderSymbols(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Each step requires one exact character atom, compared with equalp, and drops it; a list
		/// that ends early or differs at any step gives the empty stream.
		/// </summary>
		public Flowable MatchHeaderSymbols(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool _wc_ = exp != Compound.nil && exp.car.equalp(SexpressionAtomTable.CharG);
			if (_wc_)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			_wc_ = exp != Compound.nil && exp.car.equalp(SexpressionAtomTable.CharR);
			if (_wc_)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			_wc_ = exp != Compound.nil && exp.car.equalp(SexpressionAtomTable.CharO);
			if (_wc_)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			_wc_ = exp != Compound.nil && exp.car.equalp(SexpressionAtomTable.CharU);
			if (_wc_)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			_wc_ = exp != Compound.nil && exp.car.equalp(SexpressionAtomTable.CharP);
			if (_wc_)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			_wc_ = exp != Compound.nil && exp.car.equalp(SexpressionAtomTable.CharS2);
			if (_wc_)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			_wc_ = exp != Compound.nil && exp.car.equalp(SexpressionAtomTable.CharOpenParen);
			if (_wc_)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.MatchSegmentItems(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// holdframe is only passed to MatchItem2 while checking characters, and the Index binding
		/// is added to cframe, which goes on to MatchTerminator.
		/// </summary>
		public Flowable MatchSegmentItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable _wc16_ = null;
			Frame holdframe = cframe;
			// The segment starts empty, with both ends at the same cell, and grows as characters
			// are consumed.
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Index, seg));
			for(; exp != Compound.nil; )
			{
				// MatchItem2 succeeds on any character other than CharCloseParen, so the loop
				// consumes characters up to the first close paren; for a b c ) x y, Index covers a
				// b c.
				bool _wc_ = (_wc16_ = this.MatchItem2(exp.car, holdframe, env, globals)) != KStream.theEmptyStream;
				if (_wc_)
				{
					exp = exp.cdr;
					_wc_ = _wc16_.isSingletonStream();
					if (_wc_)
					{
						holdframe = (Frame) _wc16_.getHead();
					}
					else
					{
						// If the item match yields more than one solution, the rest of the scan
						// continues per solution through flatmap instead of in this loop.
						return _wc16_.flatmap(new GenericInternalFunction(this, 28, new object[]{exp, iseg, env, globals }) );
					}
					
				}
				else
				{
					// A close paren stops the scan and hands the position at that paren to
					// MatchTerminator.
					return this.MatchTerminator(exp, cframe, env, globals);
				}
				
				// Moving the end after each consumed character keeps Index covering exactly the
				// characters read so far.
				seg.setEnd(exp);
			}
			
			// Reaching the end without a close paren still calls MatchTerminator, which fails on
			// an empty list.
			return this.MatchTerminator(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Inverts MatchLiteral: passes the frame through unchanged when the item is not
		/// CharCloseParen.
		/// </summary>
		public Flowable MatchItem2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(this.MatchLiteral(exp, cframe, env, globals) == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only when the list is not empty and starts with CharCloseParen, and it drops
		/// that paren before binding the rest.
		/// </summary>
		public Flowable MatchTerminator(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharCloseParen)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.BindTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// PropNameText gets the characters after the close paren; in the a b c ) x y example that
		/// is x y.
		/// </summary>
		public Flowable BindTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.PropNameText, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(SexpressionAtomTable.CharCloseParen))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
			{
				return this.MatchCompoundTail(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Uses the same flow as ExpandSequence, but matches the first argument with
		/// MatchStringHead and continues through another internal function.
		/// </summary>
		public Flowable MatchCompoundTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return this.MatchStringHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 27, new object[]{exp.cdr, env, globals }) );
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable CaptureRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindRemainderTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Like BindSegment3, binds PropInfoEntry to the whole remaining list.
		/// </summary>
		public Flowable BindRemainderTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.PropInfoEntry, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchStringHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return this.MatchHeaderSequence(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

	}
}
