/*
 * Matches a string atom made of a possibly empty run of non-dot characters, then the eight
 * constants CharUpperS through DotChar, then a remainder that must pass a type test for
 * RCommondialogTypeName. smatch turns the atom into a character list through MatchTypeName,
 * MatchStringAtom and MatchCharacters. MatchQualifiedName scans that list, MatchSupportPrefix
 * checks the fixed prefix and BindRestChars binds what follows as RestChars. Each frame found is
 * then filtered in call label 4. Steps with several results are deferred as GenericPromise or
 * GenericInternalFunction objects that re-enter call with a label and a state array.
 */
using System;

namespace Zenletia.VBUpgrade.PatternMatching4
{
	[System.Serializable]
	public class SupportQualifiedCommonDialogProperty : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		/// <summary>
		/// Called from call label 4 with the smatch environment extended by one candidate frame, so
		/// the RestChars lookup further down sees that frame's binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRestCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return RestIsCommonDialogType( env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchStringAtom( exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RestIsCommonDialogType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Rebuilds a value from the bound segment: RestChars is cross-appended onto
			// Compound.nil, the function bound to StringValue is applied to that list, and only
			// the head of the resulting stream is kept as texp.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp texp = env.lookupVariable( SymbolCatalog.StringValue).apply( env.lookupVariable( SymbolCatalog.RestChars).crossAppend( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Only emptiness matters here: any non-empty result becomes Globals.TRUE, otherwise
			// Globals.FALSE, and the frame MatchCommonDialogType returned is dropped.
			if ( !(( (result) = MatchCommonDialogType( texp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommonDialogType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The test is delegated to AMHelper.isType with the same name the constructor binds
			// this instance under. On success the incoming frame comes back unchanged.
			if ( !Zenletia.Kablok.Runtime.matcher.AMHelper.isType( SymbolCatalog.RCommondialogTypeName, expr, env, globals))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Any expression that is not a StringAtom fails at once. toCharList yields a Compound
			// of characters that the scan walks with car and cdr.
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return MatchCharacters( ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(exp)).toCharList(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharacters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The same list is passed both as the scan position and as iseg, which is carried
			// along in the deferred state arrays.
			return MatchQualifiedName( exp, exp, env, cframe, globals);
		}

		/// <summary>
		/// At each position the fixed prefix is tried first; if it fails, the head must be a
		/// non-dot character before the scan advances, so a dot met before any prefix match ends
		/// the scan with no result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQualifiedName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// The frame reached so far. It is typed as Flowable because MatchNonDotChar returns a
			// stream, and is cast back to Frame before each use.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable current = cframe;
			while ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// On a prefix match the frame is returned at once, interleaved with a promise for
				// call label 1 that later resumes the scan from this same position as though the
				// prefix had failed. Example: a 12-element list holding DotChar only at index 8,
				// with the prefix starting at index 1, binds RestChars to indices 9 to 11. The
				// resumed scan then walks on to index 8, where the dot fails and no further frames
				// appear.
				if ( !(( (result) = MatchSupportPrefix( exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) current, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					return result.interleave(
						new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { exp, iseg, cframe, env, globals }));
				}
				// A non-dot head keeps the frame and moves one element along. A DotChar head makes
				// the whole scan empty.
				if ( !(( (current) = MatchNonDotChar( exp.car, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) current, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					exp = exp.cdr;
					// A single frame is unwrapped and the loop continues in place. A stream of
					// several frames is continued per frame through call label 2, which re-enters
					// this method with the already advanced list.
					if ( current.isSingletonStream())
					{
						current = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(current.getHead()));
					}
					else
					{
						return current.flatmap(
							new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp, iseg, globals }));
					}
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			// Reached only once the list is exhausted. MatchSupportPrefix then sees Compound.nil
			// and returns the empty stream, so a list without the prefix never matches.
			return MatchSupportPrefix( exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) current, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNonDotChar(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( !(MatchDotChar( exp, cframe, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else return cframe;
		}

		/// <summary>
		/// Consumes eight elements in fixed order, from CharUpperS through DotChar. Running out of
		/// list or any mismatch gives the empty stream. A 10-element list that starts with the
		/// prefix leaves 2 elements for RestChars, and a list that ends at the dot leaves an empty
		/// segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSupportPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The negated condition reads: the list is non-empty and its head equals the constant.
			if ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionConstants.CharUpperS)))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionConstants.CharLowerU)))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionConstants.CharLowerP)))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionConstants.CharLowerP)))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionConstants.CharLowerO)))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionConstants.CharLowerR)))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionConstants.CharLowerT)))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionConstants.DotChar)))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindRestChars( exp, exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The SegmentAtom spans from exp to Compound.nil, which is every remaining element,
			// and the frame returned by addBinding is the result.
			return cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.RestChars, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotChar(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Returns the frame when the element equals DotChar. MatchNonDotChar inverts this
			// result.
			if ( !exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionConstants.DotChar))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else return cframe;
		}

		/// <summary>
		/// Each deferred step's state array must match its creation site: label 1 holds {exp, iseg,
		/// cframe, env, globals}, labels 0 and 2 hold {list, iseg, globals}, label 3 holds {frame},
		/// and label 4 holds {env, globals}. arg is the frame or value the step is applied to.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 4:
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
						// Adjoining the candidate frame to the smatch environment makes its
						// RestChars binding visible to the condition.
						value = EvaluateRestCondition(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])).adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[1]));
						if ( value == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else
						{
							// A single value is tested directly, and anything but Globals.FALSE
							// keeps the frame in arg. A stream of several values is filtered per
							// value through label 3.
							if ( value.isSingletonStream())
							{
								if ( !(value == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
								{
									return arg;
								}
								else
								{
									result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
								}
							}
							else
							{
								return value.flatmap(
									new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { arg }));
							}
						}
					}
					break;
				// Passes on the captured frame when the condition value is not FALSE, and drops
				// it otherwise.
				case 3:
					{
						if ( !(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
						{
							return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]);
						}
						else
						{
							return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
				case 2:
					{
						// Resumes the scan for one frame of a multi-frame step. The environment
						// comes from the env field set in the constructor, not from the state
						// array.
						return MatchQualifiedName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).env, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
					}
				case 1:
					{
						// Resumes after a prefix match by testing the same head as a non-dot
						// character, starting from the frame passed into that MatchQualifiedName
						// call, then continues with the tail for each frame through label 0.
						return MatchNonDotChar(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).car, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4]))).flatmap(
							new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, state[1], state[4] }));
					}
				case 0:
					{
						// Same continuation as label 2, reached through the label 1 path after a
						// prefix match.
						return MatchQualifiedName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).env, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
					}
				default:
					break;
			}
			// Reached by label 4 with an empty or FALSE condition, giving the empty stream, and by
			// any unknown label, giving null.
			return result;
		}

		/// <summary>
		/// The environment stored here is the one labels 0 and 2 use when resuming the scan.
		/// </summary>
		public SupportQualifiedCommonDialogProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
		{
			base.env = e;
			base.globals = g;
			base.type = SymbolCatalog.RCommondialogTypeName;
			base.env.defineVariable( SymbolCatalog.RCommondialogTypeName, this);
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Every frame from the scan goes through call label 4, so smatch yields only frames
			// whose RestChars text passes the type test. A non-string expression or a missing
			// prefix gives the empty stream.
			result = MatchTypeName( exp, frame, env, globals).flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { env, globals }));
			return result;
		}

	}
}
