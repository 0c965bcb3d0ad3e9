/*
 * Implements five closures for a Lisp-style rule runtime, and apply picks one of them by
 * closureid. Each case matches the argument list into a binding frame, adjoins that frame to the
 * captured environment and runs a body. When the pattern fails, apply returns the empty stream,
 * echoes a symbol, or throws. Closure 3 scans a property's arguments with a nested closure 4,
 * which sets the shared Btieneolecolor variable whenever an argument is typed as
 * ConversionConstants.OleColorTypeName, and then it may record a color mapping. Closure 2 resolves
 * a function's argument types, closures 0 and 1 build segments, and multi-solution matching
 * resumes through call.
 */
using System;
using System.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot2_mtq
{
	[Serializable()]
	public class FormClosure : ClosureAtom
	{

		/// <summary>
		/// Selects the body that apply runs; cases 0 to 4 are handled, and getcopy carries the
		/// value over to the copy.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Pattern for closure 3: exactly four arguments, bound in order to ClassName,
		/// OrigPropName, TargetPropName and Args. Any other length gives the empty stream, so apply
		/// falls back.
		/// </summary>
		public Flowable MatchMappingArgs( Compound exp,  Environment env,  Globals globals)
		{
			Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp).Length() == 4)
			{
				frame = frame.addBinding(new Binding(LispSymbols.ClassName, (exp).car));
				exp = (exp).cdr;
				frame = frame.addBinding(new Binding(LispSymbols.OrigPropName, (exp).car));
				exp = (exp).cdr;
				frame = frame.addBinding(new Binding(LispSymbols.TargetPropName, (exp).car));
				exp = (exp).cdr;
				frame = frame.addBinding(new Binding(LispSymbols.Args, (exp).car));
				exp = (exp).cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}//End of MatchMappingArgs

		/// <summary>
		/// Body of closure 3. Both flags are reset to FALSE before the scan, so the outcome depends
		/// only on this call's Args.
		/// </summary>
		public Flowable MapOleColorProperty( Environment env,  Globals globals)
		{
			((env.defineVariable(LispSymbols.Clase, env.lookupVariable(LispSymbols.GetRightSide).apply( env.lookupVariable(LispSymbols.ClassName).crossCons(Compound.nil), null, globals)))).forceAllSolutions();
			((env.defineVariable(LispSymbols.Btieneolecolor, Globals.FALSE))).forceAllSolutions();
			((env.defineVariable(LispSymbols.Btieneoptional, Globals.FALSE))).forceAllSolutions();
			// Every element of Args goes to a closure 4 built over this same env. Because that
			// closure captures env, its setVariable of Btieneolecolor is visible here once
			// forceAllSolutions has drained the iteration.
			env.lookupVariable(LispSymbols.IterSegment).apply( new FormClosure(4, env, globals).crossCons(env.lookupVariable(LispSymbols.Args).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			Flowable oleColorOnly;
			// A mapping is recorded only when an OLE color argument was seen and Btieneoptional is
			// still FALSE. For example, flags TRUE/FALSE give TRUE, while TRUE/TRUE or
			// FALSE/anything give FALSE.
			if (env.lookupVariable(LispSymbols.Btieneolecolor).getHead() != Globals.FALSE)
			{
				if (env.lookupVariable(LispSymbols.Btieneoptional).getHead() != Globals.FALSE)
					oleColorOnly = Globals.FALSE;
				else
					oleColorOnly = Globals.TRUE;
			}
			else
				oleColorOnly = Globals.FALSE;
			if (oleColorOnly.getHead() == Globals.FALSE)
			{
				// Nil means no mapping was recorded for this property.
				return Compound.nil;
			}
			else
			{
				// The key is ClassName, DotText and OrigPropName joined by StringAppend, so class
				// C and property P give the key C, DotText, P. The stored values are the result of
				// calling MappingOleColor with no arguments and PpinfoMappingOleColor.
				return env.lookupVariable(LispSymbols.PpinfoPutMap).apply( env.lookupVariable(LispSymbols.StringAppend).apply( env.lookupVariable(LispSymbols.ClassName).crossCons(((Sexp)ConversionConstants.DotText).crossCons((env.lookupVariable(LispSymbols.OrigPropName).crossCons(Compound.nil)))), null, globals).crossCons(env.lookupVariable(LispSymbols.MappingOleColor).apply( (Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(LispSymbols.PpinfoMappingOleColor).crossCons(Compound.nil))), null, globals);
			};
		}//End of MapOleColorProperty

		/// <summary>
		/// Pattern for closure 4: exactly one argument, bound to X. Nil or a list of two or more
		/// elements fails.
		/// </summary>
		public Flowable MatchSingleArg( Compound exp,  Environment env,  Globals globals)
		{
			Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(LispSymbols.X, (exp).car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}//End of MatchSingleArg

		public Flowable CheckArg( Environment env,  Globals globals)
		{
			return CheckArgForOleColor(env, globals);
		}//End of CheckArg

		/// <summary>
		/// Sets Btieneolecolor to TRUE when X has the ArgAtom shape with an OLE color type.
		/// Otherwise it returns nil and leaves the flag alone, so a single matching argument among
		/// many keeps the flag TRUE.
		/// </summary>
		public Flowable CheckArgForOleColor( Environment env,  Globals globals)
		{
			Sexp arg = env.lookupVariable(LispSymbols.X).getHead();
			Flowable match = null;
			Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((match = MatchArgAtom(arg, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				return env.setVariable(LispSymbols.Btieneolecolor, Globals.TRUE);
			}
			else
			{
				match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Compound.nil;
			};
		}//End of CheckArgForOleColor

		/// <summary>
		/// WfeHelper returns null unless the expression is headed by ArgAtom. Only the elements
		/// after that head are matched.
		/// </summary>
		public Flowable MatchArgAtom( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ArgAtom)) != null)
			{
				return MatchArgAtomBody(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}//End of MatchArgAtom

		public Flowable MatchArgAtomBody( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
			return SkipOptionalAtoms(exp, exp, cframe, env, globals);
		}//End of MatchArgAtomBody

		/// <summary>
		/// Consumes a leading run of bare (OptionalAtom) elements and then hands the rest to the
		/// type search. For example, ((OptionalAtom) (OptionalAtom) m (TypeAtom T) n) skips two
		/// elements and starts the search at m. iseg is only forwarded into continuations.
		/// </summary>
		public Flowable SkipOptionalAtoms( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
		{
			Flowable match = null;
			Frame frame = cframe;
			while (exp != Compound.nil)
			{
				if ((match = MatchArgElement((exp).car, frame, env, globals)) != KStream.theEmptyStream)
				{
					exp = (exp).cdr;
					// A single frame keeps the loop going. Several frames continue each
					// alternative through call label 2 with the remaining list.
					if (match.isSingletonStream())
					{
						frame = (Frame)match.getHead();
					}
					else
					{
						return (match).flatmap(new GenericInternalFunction(this, 2, new object[]{exp, iseg, env, globals}));
					};
				}
				else
				{
					// The first element that is not an optional atom ends the skip. Restarting
					// from cframe loses nothing, because optional atoms add no bindings.
					return MatchTypeSegment(exp, cframe, env, globals);
				};
			}
			// If every element was an optional atom, exp is nil here, and the search yields the
			// empty stream.
			return MatchTypeSegment(exp, cframe, env, globals);
		}//End of SkipOptionalAtoms

		public Flowable MatchArgElement( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			return MatchOptionalAtom(exp, cframe, env, globals);
		}//End of MatchArgElement

		public Flowable MatchTypeSegment( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
			return SearchOleColorType(exp, exp, cframe, env, globals);
		}//End of MatchTypeSegment

		/// <summary>
		/// Looks for a position where a type atom is followed by exactly one name, and binds Mod to
		/// the elements skipped before it. The segment starts empty, with start and end both at
		/// exp, and setEnd grows it as exp advances. For example, (m1 m2 (TypeAtom T) n) fails at
		/// m1 and m2 and then matches with Mod = (m1 m2) and Name = n.
		/// </summary>
		public Flowable SearchOleColorType( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
		{
			Frame startFrame = cframe;
			Flowable match = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Mod, segment));
			while (exp != Compound.nil)
			{
				if ((match = MatchTypeAndName(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Later positions stay available as alternatives. The label 1 promise resumes
					// at exp.cdr from startFrame, which has no Mod binding, and so builds a fresh
					// segment; this segment's end stays where the match occurred.
					return (match).interleave(new GenericPromise(this, 1, new object[]{exp, iseg, startFrame, env, globals}));
				};
				exp = (exp).cdr;
				(segment).setEnd(exp);
			}
			// Only reached with exp nil, which yields the empty stream.
			return MatchTypeAndName(exp, cframe, env, globals);
		}//End of SearchOleColorType

		/// <summary>
		/// The head must be an OLE color type atom. Label 0 then requires exactly one remaining
		/// element, which is bound as Name.
		/// </summary>
		public Flowable MatchTypeAndName( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if (exp != Compound.nil)
			{
				return (MatchTypeAtom((exp).car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 0, new object[]{(exp).cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}//End of MatchTypeAndName

		/// <summary>
		/// The rest must hold exactly one element. Extra elements after the name, or no name at
		/// all, fail the match.
		/// </summary>
		public Flowable BindName( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Name, (exp).car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}//End of BindName

		public Flowable MatchTypeAtom( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.TypeAtom)) != null)
			{
				return MatchOleColorType(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}//End of MatchTypeAtom

		/// <summary>
		/// The type body must be exactly one element that equalp
		/// ConversionConstants.OleColorTypeName. On success the frame is returned unchanged.
		/// </summary>
		public Flowable MatchOleColorType( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(ConversionConstants.OleColorTypeName)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}//End of MatchOleColorType

		public Flowable MatchOptionalAtom( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.OptionalAtom)) != null)
			{
				return MatchOptionalBody(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}//End of MatchOptionalAtom

		/// <summary>
		/// An optional atom may carry nothing after its head, so a form such as (OptionalAtom x)
		/// fails.
		/// </summary>
		public Flowable MatchOptionalBody( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}//End of MatchOptionalBody

		/// <summary>
		/// Pattern for closure 2: exactly two arguments, bound to FunctionRef and Values.
		/// </summary>
		public Flowable MatchFunctionArgs( Compound exp,  Environment env,  Globals globals)
		{
			Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp).Length() == 2)
			{
				frame = frame.addBinding(new Binding(LispSymbols.FunctionRef, (exp).car));
				exp = (exp).cdr;
				frame = frame.addBinding(new Binding(LispSymbols.Values, (exp).car));
				exp = (exp).cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}//End of MatchFunctionArgs

		/// <summary>
		/// FunctionArgs is defined first because the expression below reads it from env. That
		/// expression passes IsToActivex(FunctionRef), Values and FunctionArgs to ResArgs and
		/// flattens the result with SegmentFlatten.
		/// </summary>
		public Flowable ResolveFunctionArgs( Environment env,  Globals globals)
		{
			((env.defineVariable(LispSymbols.FunctionArgs, LookupArgTypes(env, globals)))).forceAllSolutions();
			return env.lookupVariable(LispSymbols.SegmentFlatten).apply( env.lookupVariable(LispSymbols.ResArgs).apply( env.lookupVariable(LispSymbols.IsToActivex).apply( env.lookupVariable(LispSymbols.FunctionRef).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.Values).crossCons(env.lookupVariable(LispSymbols.FunctionArgs).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
		}//End of ResolveFunctionArgs

		/// <summary>
		/// Gets FunctionRef's type by running GetTypeSymbol against SymbolTableData. A (FunTypeAtom
		/// returnType argTypes) result yields its ArgTypes; any other result yields Segment called
		/// with no arguments.
		/// </summary>
		public Flowable LookupArgTypes( Environment env,  Globals globals)
		{
			Sexp typeSymbol = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbols.GetTypeSymbol, env.lookupVariable(LispSymbols.SymbolTableData)).apply( env.lookupVariable(LispSymbols.FunctionRef).crossCons(Compound.nil), null, globals).getHead();
			Flowable match = null;
			Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((match = MatchFunTypeAtom(typeSymbol, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				return env.lookupVariable(LispSymbols.ArgTypes);
			}
			else
			{
				match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Frame)match.getHead());
				return env.lookupVariable(LispSymbols.Segment).apply( Compound.nil, null, globals);
			};
		}//End of LookupArgTypes

		public Flowable MatchFunTypeAtom( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.FunTypeAtom)) != null)
			{
				return MatchFunTypeBody(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}//End of MatchFunTypeAtom

		/// <summary>
		/// The FunTypeAtom body must have exactly two elements, bound as ReturnType and ArgTypes.
		/// </summary>
		public Flowable MatchFunTypeBody( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if ((exp).Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.ReturnType, (exp).car));
				exp = (exp).cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.ArgTypes, (exp).car));
				exp = (exp).cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}//End of MatchFunTypeBody

		/// <summary>
		/// Pattern for closure 1: three arguments, with the first bound to ToActivex. The second
		/// and third must both be SegmentAtoms with isEmpty true; a non-segment or a non-empty
		/// segment fails.
		/// </summary>
		public Flowable MatchToActivexEmpty( Compound exp,  Environment env,  Globals globals)
		{
			Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp).Length() == 3)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.ToActivex, (exp).car));
				exp = (exp).cdr;
				if (!((exp).car is SegmentAtom && ((SegmentAtom)(exp).car).isEmpty()))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = (exp).cdr;
					if (!((exp).car is SegmentAtom && ((SegmentAtom)(exp).car).isEmpty()))
					{
						return KStream.theEmptyStream;
					}
					else
					{
						exp = (exp).cdr;
						return frame;
					}
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}//End of MatchToActivexEmpty

		/// <summary>
		/// For closure 1, input whose two segments are both empty produces Segment called with no
		/// arguments.
		/// </summary>
		public Flowable EmptySegment( Environment env,  Globals globals)
		{
			return env.lookupVariable(LispSymbols.Segment).apply( Compound.nil, null, globals);
		}//End of EmptySegment

		/// <summary>
		/// Pattern for closure 0: three arguments, bound to ToActivex and Val. Val can be anything,
		/// but the third argument must be an empty SegmentAtom.
		/// </summary>
		public Flowable MatchToActivexValue( Compound exp,  Environment env,  Globals globals)
		{
			Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp).Length() == 3)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.ToActivex, (exp).car));
				exp = (exp).cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Val, (exp).car));
				exp = (exp).cdr;
				if (!((exp).car is SegmentAtom && ((SegmentAtom)(exp).car).isEmpty()))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = (exp).cdr;
					return frame;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}//End of MatchToActivexValue

		/// <summary>
		/// Wraps ResArrow(Val) as the only element of a Segment call.
		/// </summary>
		public Flowable ArrowSegment( Environment env,  Globals globals)
		{
			return env.lookupVariable(LispSymbols.Segment).apply( env.lookupVariable(LispSymbols.ResArrow).apply( env.lookupVariable(LispSymbols.Val).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Dispatches continuations for the GenericInternalFunction and GenericPromise objects
		/// created above. state holds the captured arguments in the order they were packed, and arg
		/// is the frame produced by the previous step. Label 1 ignores arg and restarts from its
		/// stored startFrame.
		/// </summary>
		public override Flowable call( int label,  object[] state,  Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 2 :
					result = SkipOptionalAtoms((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 1 :
					result = SearchOleColorType(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 0 :
					result = BindName((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return result;
		}//End of call

		/// <summary>
		/// Only the id is kept here; globals is not stored, and the base class holds env.
		/// </summary>
		public FormClosure (int cid, Environment env,  Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Every case matches args first and runs its body only on success, so result stays null
		/// until a body runs.
		/// </summary>
		public override Flowable apply( Compound args,  Flowable exp,  Globals globals)
		{
			Flowable result = null;
			Flowable match = null;
			switch (closureid)
			{
				case 4 :
					if ((match = MatchSingleArg(args, env, globals)) != KStream.theEmptyStream)
					{
						result = CheckArg(env.adjoin((Frame)match.getHead()), globals);
					}
					break;
				case 3 :
					if ((match = MatchMappingArgs(args, env, globals)) != KStream.theEmptyStream)
					{
						result = MapOleColorProperty(env.adjoin((Frame)match.getHead()), globals);
					}
					break;
				case 2 :
					if ((match = MatchFunctionArgs(args, env, globals)) != KStream.theEmptyStream)
					{
						result = ResolveFunctionArgs(env.adjoin((Frame)match.getHead()), globals);
					}
					break;
				case 1 :
					if ((match = MatchToActivexEmpty(args, env, globals)) != KStream.theEmptyStream)
					{
						result = EmptySegment(env.adjoin((Frame)match.getHead()), globals);
					}
					break;
				case 0 :
					if ((match = MatchToActivexValue(args, env, globals)) != KStream.theEmptyStream)
					{
						result = ArrowSegment(env.adjoin((Frame)match.getHead()), globals);
					};
					break;
			}
			// Fallback when the case's pattern fails. Callxoperator as exp gives the empty stream,
			// any other SymbolAtom is returned as the result, and anything else throws
			// OutOfTheLanguageException.
			if (match == KStream.theEmptyStream)
			{
				if (exp == LispSymbols.Callxoperator)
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
				};
			};
			return result;
		}//End of apply

		/// <summary>
		/// The copy keeps closureid but captures the given env. Passing null globals is harmless
		/// because the constructor ignores that argument.
		/// </summary>
		public override ClosureAtom getcopy( Environment env)
		{
			return new FormClosure(closureid, env, null);
		}
	}
}
