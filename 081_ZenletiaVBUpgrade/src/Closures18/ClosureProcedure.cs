/*
 * Runs one of five closure bodies, chosen by closureid, after pattern-matching the argument list
 * into frames of variable bindings. Each matcher returns KStream.theEmptyStream when it fails, or
 * a frame or stream of frames when it succeeds. Multi-step patterns are chained with flatmap and
 * interleave through GenericInternalFunction and GenericPromise objects, whose integer labels and
 * packed state arrays are decoded in call. Body 0 migrates an event sub declaration. It builds
 * closures 1 and 2 as the body and handler of a TryCatch that fills ExternalMap, and runs closure
 * 3 over a fixed segment to set IsDefinedInParentLibrary. Body 4 looks up an event declaration map
 * for a string carrying a fixed prefix.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Closures18
{
	[Serializable]
	public class ClosureProcedure : ClosureAtom
	{
		/// <summary>
		/// Selects the body that apply runs. 0 matches an object type name plus a sub declaration
		/// and migrates it. 1 takes no arguments and sets ExternalMap. 2 takes two arguments and
		/// reports an external-map error. 3 takes one type name and updates
		/// IsDefinedInParentLibrary. 4 matches a prefixed string plus further arguments and looks
		/// up the inner event declaration map. Any other value leaves the switch in apply without a
		/// matching case.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only the id is stored here; the environment goes to the base class as the captured env.
		/// The globals argument is not kept: apply and call receive globals per call or from the
		/// state arrays built at each continuation site.
		/// </summary>
		public ClosureProcedure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Matches args against the pattern for closureid and, on success, runs the body in env
		/// extended by a matched frame. When exp is MappingSymbols.CallXOperator, bodies 0 and 4
		/// run once for every matched frame and the result is a stream. Otherwise only the head
		/// frame is used. A failed match falls through to the handling after the switch.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable tempexp = null;
			switch (closureid)
			{
				// Closure 3 is handed to MapSegment by MigrateEventSub, so it receives one element
				// of that segment at a time. The element is bound as IntrinsicTypeName.
				case 3:
					tempexp = MatchIntrinsicTypeNameArgs(args, env, globals);
					if (tempexp != KStream.theEmptyStream)
					{
						// The body runs against the first matching frame only, with no
						// CallXOperator branch, so a single flag update happens per element.
						result = UpdateParentLibraryFlag(env.adjoin((Frame) tempexp.getHead()), globals);
					}
					break;
				// Closure 2 is the error handler given to TryCatch in MigrateEventSub. It must
				// receive exactly two arguments, bound as ExceptionMessageName and Stacktrace.
				case 2:
					tempexp = MatchErrorArgs(args, env, globals);
					if (tempexp != KStream.theEmptyStream)
					{
						result = ReportExternalMapError(env.adjoin((Frame) tempexp.getHead()), globals);
					}
					break;
				// Closure 1 is the TryCatch body and is matched only by an empty argument list.
				case 1:
					if (args == Compound.nil)
					{
						// Assigning a non-empty value to tempexp also makes the fallback after the
						// switch skip this case. SetExternalMap then runs in env extended by the
						// frame taken from PairFrame.nil.
						tempexp = PairFrame.nil;
						result = SetExternalMap(env.adjoin((Frame) tempexp.getHead()), globals);
					}
					else
					{
						// Any argument at all makes closure 1 fail, so control reaches the
						// fallback below.
						tempexp = KStream.theEmptyStream;
					}
					break;
				case 4:
					// The first argument must be a string with the fixed character prefix; the
					// remaining arguments become the Decl segment.
					tempexp = MatchPrefixedNameArgs(args, env, globals);
					if (tempexp != KStream.theEmptyStream)
					{
						// With a plain call, only the first matched frame is used. With
						// CallXOperator, every frame is passed through label 12 of call, which
						// repeats the same lookup per frame.
						if (exp != MappingSymbols.CallXOperator)
						{
							result = LookupInnerEventDeclMap(env.adjoin((Frame) tempexp.getHead()), globals);
						}
						else
						{
							// The state array carries only globals, because label 12 rebuilds the
							// environment from this closure's own env and the frame passed as arg.
							result = tempexp.flatmap(new GenericInternalFunction(this, 12,
							                                                     new Object[]{globals}));
						}
					}
					break;
				case 0:
					// Requires exactly two arguments: an object type name and a sub declaration
					// whose name contains a separator.
					tempexp = MatchEventSubArgs(args, env, globals);
					if (tempexp != KStream.theEmptyStream)
					{
						if (exp != MappingSymbols.CallXOperator)
						{
							// Only the first frame is migrated. Several frames can exist because
							// MatchCompNamePrefix may yield more than one CompName/EventName
							// split.
							result = MigrateEventSub(env.adjoin((Frame) tempexp.getHead()), globals);
						}
						else
						{
							// Label 10 runs MigrateEventSub once for each frame the matcher
							// produces.
							result = tempexp.flatmap(new GenericInternalFunction(this, 10,
							                                                     new Object[]{globals}));
						}
					}
					break;
			}
			
			// Reached when the switch case reported no match. Under CallXOperator, no match is an
			// empty stream of results rather than an error.
			if (tempexp == KStream.theEmptyStream)
			{
				if (exp == MappingSymbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					// A symbol operator that does not fit the pattern is returned unchanged,
					// leaving the expression unreduced.
					if (exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						// Any other non-matching operator expression is rejected.
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Matches a non-empty argument list. The first element must pass MatchPrefixedString, and
		/// the rest is bound as Decl through label 11.
		/// </summary>
		public Flowable MatchPrefixedNameArgs(Compound exp, Environment env, Globals globals)
		{
			var cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				// flatmap applies label 11 to each frame the prefix match yields, passing exp.cdr
				// so MatchDeclSegment sees everything after the first argument.
				return MatchPrefixedString(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11,
				                                                                                  new Object[]
				                                                                                  {
					                                                                                  exp.cdr,
					                                                                                  env,
					                                                                                  globals
				                                                                                  }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Delegates to BindDeclSegment with the list passed as both the segment start and iseg.
		/// </summary>
		public Flowable MatchDeclSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindDeclSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindDeclSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The segment runs from exp to the end of the list, so it cannot fail. For args (s, a,
			// b), Decl is the segment over (a b). For a one-element argument list it is an empty
			// segment.
			return cframe = cframe.addBinding(new Binding(MappingSymbols.Decl,
			                                              new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Only a StringAtom can match. Its characters are turned into a list so the prefix can be
		/// checked one element at a time.
		/// </summary>
		public Flowable MatchPrefixedString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchPrefixChars(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Walks the character list through 23 fixed atoms in order, advancing one element per
		/// check. The walk stops with the empty stream as soon as the list ends early or a
		/// character differs. A string shorter than 23 characters therefore fails. A string that
		/// starts with the prefix passes what follows it on to BindInnerTypeName.
		/// </summary>
		public Flowable MatchPrefixChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// cond is true on failure: either no character is left or the current one differs from
			// the expected atom. Each later check repeats this shape with the next expected atom.
			var cond = (exp == Compound.nil || !exp.car.equalp(AtomTable.m109574));
			if (!(cond))
			{
				exp = exp.cdr;}
			else
			{
				return KStream.theEmptyStream;
			}
			
			cond = (exp == Compound.nil || !exp.car.equalp(AtomTable.z1109573));
			if (!(cond))
			{
				exp = exp.cdr;}
			else
			{
				return KStream.theEmptyStream;
			}
			
			cond = (exp == Compound.nil || !exp.car.equalp(AtomTable.z1109323));
			if (!(cond))
			{
				exp = exp.cdr;}
			else
			{
				return KStream.theEmptyStream;
			}
			
			cond = (exp == Compound.nil || !exp.car.equalp(AtomTable.z1107685));
			if (!(cond))
			{
				exp = exp.cdr;}
			else
			{
				return KStream.theEmptyStream;
			}
			
			cond = (exp == Compound.nil || !exp.car.equalp(AtomTable.m107684));
			if (!(cond))
			{
				exp = exp.cdr;}
			else
			{
				return KStream.theEmptyStream;
			}
			
			cond = (exp == Compound.nil || !exp.car.equalp(AtomTable.m109572));
			if (!(cond))
			{
				exp = exp.cdr;}
			else
			{
				return KStream.theEmptyStream;
			}
			
			cond = (exp == Compound.nil || !exp.car.equalp(AtomTable.z1109569));
			if (!(cond))
			{
				exp = exp.cdr;}
			else
			{
				return KStream.theEmptyStream;
			}
			
			cond = (exp == Compound.nil || !exp.car.equalp(AtomTable.m107686));
			if (!(cond))
			{
				exp = exp.cdr;}
			else
			{
				return KStream.theEmptyStream;
			}
			
			cond = (exp == Compound.nil || !exp.car.equalp(AtomTable.m107680));
			if (!(cond))
			{
				exp = exp.cdr;}
			else
			{
				return KStream.theEmptyStream;
			}
			
			cond = (exp == Compound.nil || !exp.car.equalp(AtomTable.z1109571));
			if (!(cond))
			{
				exp = exp.cdr;}
			else
			{
				return KStream.theEmptyStream;
			}
			
			cond = (exp == Compound.nil || !exp.car.equalp(AtomTable.z1107681));
			if (!(cond))
			{
				exp = exp.cdr;}
			else
			{
				return KStream.theEmptyStream;
			}
			
			cond = (exp == Compound.nil || !exp.car.equalp(AtomTable.m107682));
			if (!(cond))
			{
				exp = exp.cdr;}
			else
			{
				return KStream.theEmptyStream;
			}
			
			cond = (exp == Compound.nil || !exp.car.equalp(AtomTable.z1107683));
			if (!(cond))
			{
				exp = exp.cdr;}
			else
			{
				return KStream.theEmptyStream;
			}
			
			cond = (exp == Compound.nil || !exp.car.equalp(AtomTable.m107684));
			if (!(cond))
			{
				exp = exp.cdr;}
			else
			{
				return KStream.theEmptyStream;
			}
			
			cond = (exp == Compound.nil || !exp.car.equalp(AtomTable.z1107685));
			if (!(cond))
			{
				exp = exp.cdr;}
			else
			{
				return KStream.theEmptyStream;
			}
			
			cond = (exp == Compound.nil || !exp.car.equalp(AtomTable.m107682));
			if (!(cond))
			{
				exp = exp.cdr;}
			else
			{
				return KStream.theEmptyStream;
			}
			
			cond = (exp == Compound.nil || !exp.car.equalp(AtomTable.m107686));
			if (!(cond))
			{
				exp = exp.cdr;}
			else
			{
				return KStream.theEmptyStream;
			}
			
			cond = (exp == Compound.nil || !exp.car.equalp(AtomTable.m109570));
			if (!(cond))
			{
				exp = exp.cdr;}
			else
			{
				return KStream.theEmptyStream;
			}
			
			cond = (exp == Compound.nil || !exp.car.equalp(AtomTable.z1107685));
			if (!(cond))
			{
				exp = exp.cdr;}
			else
			{
				return KStream.theEmptyStream;
			}
			
			cond = (exp == Compound.nil || !exp.car.equalp(AtomTable.z1107685));
			if (!(cond))
			{
				exp = exp.cdr;}
			else
			{
				return KStream.theEmptyStream;
			}
			
			cond = (exp == Compound.nil || !exp.car.equalp(AtomTable.z1109569));
			if (!(cond))
			{
				exp = exp.cdr;}
			else
			{
				return KStream.theEmptyStream;
			}
			
			cond = (exp == Compound.nil || !exp.car.equalp(AtomTable.m109568));
			if (!(cond))
			{
				exp = exp.cdr;}
			else
			{
				return KStream.theEmptyStream;
			}
			
			cond = (exp == Compound.nil || !exp.car.equalp(AtomTable.m107680));
			if (!(cond))
			{
				exp = exp.cdr;}
			else
			{
				return KStream.theEmptyStream;
			}
			
			// Whatever follows the 23 prefix characters becomes InnerTypeName. A string consisting
			// of the prefix alone yields an empty segment, which still matches.
			return BindInnerTypeName(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds the segment from exp to the end of the list, so InnerTypeName holds the suffix
		/// characters. This step cannot fail.
		/// </summary>
		public Flowable BindInnerTypeName(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(MappingSymbols.InnerTypeName,
			                                              new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Rebuilds a string from the InnerTypeName characters via StringWord. It then calls
		/// GetEventDeclMap with that string as the first argument, followed by the Decl elements
		/// spliced in by crossAppend.
		/// </summary>
		public Flowable LookupInnerEventDeclMap(Environment env, Globals globals)
		{
			return env.lookupVariable(MappingSymbols.GetEventDeclMap).apply(env.lookupVariable(MappingSymbols.StringWord).apply(env.
			                                                                                               lookupVariable
			                                                                                               (MappingSymbols.
			                                                                                                InnerTypeName).
			                                                                                               crossAppend(Compound.
			                                                                                                           nil),
			                                                                                               null,
			                                                                                               globals).
			                                                 crossCons(env.lookupVariable(MappingSymbols.Decl).
			                                                           crossAppend(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// The first element, of any shape, is bound as ObjectTypeName. The list must then hold
		/// exactly one more element, which has to match the sub declaration pattern.
		/// </summary>
		public Flowable MatchEventSubArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			var cond = exp == Compound.nil;
			if (!(cond))
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.ObjectTypeName, exp.car));
				exp = exp.cdr;}
			else
			{
				return KStream.theEmptyStream;
			}
			
			// Fails when nothing follows the first argument, or when more than one element follows
			// it.
			cond = exp == Compound.nil || !(exp.cdr == Compound.nil);
			if (!(cond))
			{
				return MatchSubDecl(exp.car, cframe, env, globals);}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the inner structure first, then label 9 binds the whole declaration as SubDecl
		/// in every resulting frame. This lets the migration functions receive it intact.
		/// </summary>
		public Flowable MatchSubDecl(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			result = MatchVbSubDecl(exp, cframe, env, globals);
			return result.flatmap(new GenericInternalFunction(this, 9,
			                                                  new Object[]
			                                                  {
				                                                  exp,
				                                                  env,
				                                                  globals
			                                                  }));
		}
		
		/// <summary>
		/// Adds the SubDecl binding to the frame produced by the structural match.
		/// </summary>
		public Flowable BindSubDecl(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(MappingSymbols.SubDecl, exp));
			return cframe;
		}
		
		/// <summary>
		/// Checks that exp is a compound whose functor is VbSubDecl, then matches its arguments.
		/// </summary>
		public Flowable MatchVbSubDecl(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.VbSubDecl)) != null)
			{
				return MatchVbSubDeclParts(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Expects at least three arguments in order: Modifiers and Type, bound as they are, then
		/// the name, which must split at a separator. Label 8 then requires exactly three more
		/// arguments, so a matching VbSubDecl has six arguments in all.
		/// </summary>
		public Flowable MatchVbSubDeclParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var cond = exp == Compound.nil;
			if (!(cond))
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.Modifiers, exp.car));
				exp = exp.cdr;}
			else
			{
				return KStream.theEmptyStream;
			}
			
			cond = exp == Compound.nil;
			if (!(cond))
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.Type, exp.car));
				exp = exp.cdr;}
			else
			{
				return KStream.theEmptyStream;
			}
			
			cond = exp == Compound.nil;
			if (!(cond))
			{
				// flatmap feeds each name-split frame to label 8 together with the elements after
				// the name.
				return MatchSubName(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8,
				                                                                                  new Object[]
				                                                                                  {
					                                                                                  exp.cdr,
					                                                                                  env,
					                                                                                  globals
				                                                                                  }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds Args, Imps and Code in that order. Any count other than three fails, so a shorter
		/// or longer declaration is rejected.
		/// </summary>
		public Flowable BindSubDeclTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.Args, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.Imps, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.Code, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Splits the name string into CompName and EventName. Label 7 then binds the whole name
		/// atom as SubName in each resulting frame.
		/// </summary>
		public Flowable MatchSubName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			result = MatchSubNameString(exp, cframe, env, globals);
			return result.flatmap(new GenericInternalFunction(this, 7,
			                                                  new Object[]
			                                                  {
				                                                  exp,
				                                                  env,
				                                                  globals
			                                                  }));
		}
		
		/// <summary>
		/// Adds the SubName binding for the name atom itself, alongside the two parts bound by the
		/// split.
		/// </summary>
		public Flowable BindSubName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(MappingSymbols.SubName, exp));
			return cframe;
		}
		
		/// <summary>
		/// A name that is not a StringAtom cannot be split and fails.
		/// </summary>
		public Flowable MatchSubNameString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchSubNameChars(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSubNameChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchCompNamePrefix(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans the character list for a separator position, binding CompName to the characters
		/// before it. At each position it tries MatchEventNameAfterSeparator. On the first success
		/// it returns those frames, interleaved with a promise to continue the scan after that
		/// position. Because an EventName may not contain a separator, only the last separator can
		/// succeed. For x S y S z, where S is the separator atom, the split at the first S fails,
		/// and the one at the second gives CompName x S y and EventName z.
		/// </summary>
		public Flowable MatchCompNamePrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var rcframe = cframe;
			Flowable qresult = null;
			// The segment starts at iseg and is widened in place by setEnd as the scan moves. It
			// therefore covers exactly the characters before the current position.
			var segatom = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding(MappingSymbols.CompName, segatom));
			while (exp != Compound.nil)
			{
				if ((qresult = MatchEventNameAfterSeparator(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// The promise uses label 6 to restart from exp.cdr with the frame from before
					// CompName was bound. A fresh segment atom is built for later splits, and the
					// one already returned keeps its end.
					return qresult.interleave(new GenericPromise(this, 6,
					                                             new Object[]
					                                             {
						                                             exp,
						                                             iseg,
						                                             rcframe,
						                                             env,
						                                             globals
					                                             }));
				}
				
				// Moves past a non-separator, or failed separator, character and widens CompName
				// to include it.
				exp = exp.cdr;
				segatom.setEnd(exp);
			}
			
			// Reached only when no position produced a match. With exp at the end of the list,
			// this call yields the empty stream.
			return MatchEventNameAfterSeparator(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The current character must equal the separator atom AtomTable.z1108881. Everything after
		/// it is then matched as the EventName segment.
		/// </summary>
		public Flowable MatchEventNameAfterSeparator(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !exp.car.equalp(AtomTable.z1108881)))
			{
				exp = exp.cdr;}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return MatchEventNameSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds EventName to a segment from iseg that grows as long as no separator is met. The
		/// match succeeds only when the list is used up, so a trailing separator gives an empty
		/// EventName.
		/// </summary>
		public Flowable MatchEventNameSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable qresult = null;
			var rcframe = cframe;
			var segatom = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding(MappingSymbols.EventName, segatom));
			while (exp != Compound.nil)
			{
				// Each character is tested against rcframe, the frame without the EventName
				// binding. The frame finally returned is cframe, which holds that binding.
				if ((qresult = MatchNonSeparatorChar(exp.car, rcframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// MatchNonSeparatorChar returns the frame it was given, so the result is
					// normally a single frame and the loop keeps going without branching.
					if (qresult.isSingletonStream())
					{
						rcframe = (Frame) qresult.getHead();
					}
					else
					{
						// With several frames, the scan of the remaining characters continues per
						// frame through label 5, passing the already advanced exp.
						return qresult.flatmap(new GenericInternalFunction(this, 5,
						                                                   new Object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					// exp still points at the separator here, so MatchEndOfChars returns the empty
					// stream. This rule keeps separators out of EventName.
					return MatchEndOfChars(exp, cframe, env, globals);
				}
				
				// Extends the EventName segment over the character just accepted.
				segatom.setEnd(exp);
			}
			
			return MatchEndOfChars(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Inverts MatchSeparatorChar: any character other than the separator atom succeeds with
		/// the unchanged frame.
		/// </summary>
		public Flowable MatchNonSeparatorChar(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (MatchSeparatorChar(exp, cframe, env, globals) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only at the end of the character list.
		/// </summary>
		public Flowable MatchEndOfChars(Compound exp, Frame cframe, Environment env, Globals globals)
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
		/// Succeeds with the unchanged frame only when exp equals the separator atom.
		/// </summary>
		public Flowable MatchSeparatorChar(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(AtomTable.z1108881))
			{
				return KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		/// <summary>
		/// Body of closure 0, run in env extended by the matched frame. It first defines EName from
		/// the EventName characters, then defines ExternalMap as nil. The TryCatch and the later
		/// steps update these variables through closures that share this env.
		/// </summary>
		public Flowable MigrateEventSub(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(MappingSymbols.EName, env.lookupVariable(MappingSymbols.StringWord).apply(env.
			                                                                                          lookupVariable(MappingSymbols.
			                                                                                                         EventName).
			                                                                                          crossAppend(Compound.
			                                                                                                      nil), null,
			                                                                                          globals))).
				forceAllSolutions();
			((Sexp) env.defineVariable(MappingSymbols.ExternalMap, Compound.nil)).forceAllSolutions();
			
			// Closure 1 replaces ExternalMap with ComputeExternalMap's result. Closure 2 reports a
			// failure through Wc and returns nil. Both capture this env, so ExternalMap must
			// already be defined above for their setVariable to reach it.
			env.lookupVariable(MappingSymbols.TryCatch).apply(new ClosureProcedure(1, env, globals).crossCons(new ClosureProcedure(2, env,
			                                                                                                 globals).
			                                                                                    crossCons(Compound.nil)),
			                                            null, globals).forceAllSolutions();
			((Sexp) env.defineVariable(MappingSymbols.ObjectType,
			                           env.lookupVariable(MappingSymbols.GetEventInterfaceType).apply(env.lookupVariable(MappingSymbols.ObjectTypeName).
			                                                                       crossCons(Compound.nil), null,
			                                                                       globals))).forceAllSolutions();
			((Sexp) env.defineVariable(MappingSymbols.IsDefinedInParentLibrary, Globals.FALSE)).forceAllSolutions();
			// The two-atom list is built on the first call and then reused from the static
			// AtomTable.m109512 on later calls.
			if (AtomTable.m109512 == null)
			{
				AtomTable.m109512 = new Compound(AtomTable.z1109511, new Compound(AtomTable.m109160, Compound.nil));
			}
			
			// Closure 3 runs once for each element of that segment and can turn
			// IsDefinedInParentLibrary from FALSE to true. It reads ObjectType and EName, so both
			// must be defined before this call.
			env.lookupVariable(MappingSymbols.MapSegment).apply(new ClosureProcedure(3, env, globals).
			                                                  crossCons(env.lookupVariable(MappingSymbols.Segment).apply(AtomTable.
			                                                                                                       m109512,
			                                                                                                       null,
			                                                                                                       globals).
			                                                            crossCons(Compound.nil)), null, globals).
				forceAllSolutions();
			
			Flowable newExp;
			// NullPredicate's result differs from FALSE when ExternalMap is still empty, which
			// happens when the lookup found nothing or the TryCatch handler ran. A non-empty map
			// goes straight to ApplyExternalMap.
			if (env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.ExternalMap).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				Flowable searchExternal;
				// A search is attempted only for an object type from the user library that is not
				// defined in a parent library. In every other case searchExternal is FALSE.
				if (env.lookupVariable(MappingSymbols.IsFromUserLibrary).apply(env.lookupVariable(MappingSymbols.ObjectTypeName).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
				{
					// Logical negation in this runtime's terms: any value other than FALSE becomes
					// FALSE, and FALSE becomes TRUE.
					Flowable notInParent = env.lookupVariable(MappingSymbols.IsDefinedInParentLibrary).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
					if (notInParent.getHead() != Globals.FALSE)
					{
						// Stores the result of SearchEventMigrationFun, called with a fixed atom
						// and EName, into ExternalMap. searchExternal is TRUE only when that
						// stored result is not null.
						searchExternal = env.lookupVariable(MappingSymbols.NullPredicate).apply(env.setVariable(MappingSymbols.ExternalMap, env.lookupVariable(MappingSymbols.SearchEventMigrationFun).apply(AtomTable.m109520.crossCons(env.lookupVariable(MappingSymbols.EName).crossCons(Compound.nil)), null, globals)).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
					}
					else
					{
						searchExternal = Globals.FALSE;
					}
				}
				else
				{
					searchExternal = Globals.FALSE;
				}
				
				// If no external map was found, the MigrateActivexEventSub path is used. Otherwise
				// the found map is applied to SubDecl, and the result is evaluated in an optimized
				// copy of the environment.
				newExp = searchExternal.getHead() == Globals.FALSE ? MigrateActivexEventSub(env, globals) : env.lookupVariable(MappingSymbols.Eval).apply(env.lookupVariable(MappingSymbols.ExternalMap).apply(env.lookupVariable(MappingSymbols.SubDecl).crossCons(Compound.nil), null, globals).crossCons(env.optimize().crossCons(Compound.nil)), null, globals);
			}
			else
			{
				newExp = ApplyExternalMap(env, globals);
			}
			
			((Sexp) env.defineVariable(MappingSymbols.NewExp, newExp)).forceAllSolutions();
			// A non-null NewExp is returned as it is. A null one falls back to
			// DefaultActivexMigrationFun applied to SubDecl.
			return env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.NewExp).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(MappingSymbols.NewExp) : env.lookupVariable(MappingSymbols.DefaultActivexMigrationFun).apply(env.lookupVariable(MappingSymbols.SubDecl).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Defines ObjType by looking up, in the symbol table, the id built with AmpId from the
		/// CompName string. That type is then used to choose a migration function.
		/// </summary>
		public Flowable MigrateActivexEventSub(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(MappingSymbols.ObjType,
			                           MUtils.the_sexecuting(MappingSymbols.GetType, env.lookupVariable(MappingSymbols.SymbolTable)).
				                           apply(env.lookupVariable(MappingSymbols.AmpId).apply(env.lookupVariable(MappingSymbols.
				                                                                                               StringWord).
				                                                                            apply(env.lookupVariable(MappingSymbols.
				                                                                                                     CompName).
				                                                                                            crossAppend(Compound.
				                                                                                                        nil),
				                                                                                            null, globals).
				                                                                            crossCons(Compound.nil), null,
				                                                                            globals).crossCons(Compound.nil),
				                                 null, globals))).forceAllSolutions();
			// If IsMappedActivex rejects ObjType, DefaultActivexMigrationFun handles SubDecl.
			// Otherwise RubyEventMigrationFunNoMigrate is called with no arguments, and the
			// function it returns is applied to SubDecl.
			return env.lookupVariable(MappingSymbols.IsMappedActivex).apply(env.lookupVariable(MappingSymbols.ObjType).crossCons(Compound.
			                                                                                                  nil), null,
			                                                   globals).getHead() == Globals.FALSE
				       ? env.lookupVariable(MappingSymbols.DefaultActivexMigrationFun).apply(env.lookupVariable(MappingSymbols.SubDecl).
				                                                     crossCons(Compound.nil), null, globals)
				       : env.lookupVariable(MappingSymbols.RubyEventMigrationFunNoMigrate).apply(Compound.nil, null, globals).apply(env.
				                                                                                       lookupVariable(MappingSymbols.
				                                                                                                      SubDecl).
				                                                                                       crossCons(Compound.
				                                                                                                 nil),
				                                                                                       null, globals);
		}
		
		/// <summary>
		/// Calls the map stored in ExternalMap on SubDecl and returns the result through the Res
		/// variable.
		/// </summary>
		public Flowable ApplyExternalMap(Environment env, Globals globals)
		{
			// MappingExternalMapFlag is TRUE only for the duration of the map call, so code
			// reached from inside that call can see the flag.
			env.setVariable(MappingSymbols.MappingExternalMapFlag, Globals.TRUE).forceAllSolutions();
			((Sexp) env.defineVariable(MappingSymbols.Res,
			                           env.lookupVariable(MappingSymbols.ExternalMap).apply(env.lookupVariable(MappingSymbols.SubDecl).
			                                                                      crossCons(Compound.nil), null,
			                                                                      globals))).forceAllSolutions();
			// Clears the flag before the result is read back, restoring FALSE for later callers.
			env.setVariable(MappingSymbols.MappingExternalMapFlag, Globals.FALSE).forceAllSolutions();
			return env.lookupVariable(MappingSymbols.Res);
		}
		
		/// <summary>
		/// Matches exactly one argument and binds it as IntrinsicTypeName. An empty list or two or
		/// more arguments fail.
		/// </summary>
		public Flowable MatchIntrinsicTypeNameArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.IntrinsicTypeName, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Computes a short-circuit OR into IsDefinedInParentLibrary. Label 4 leaves a non-FALSE
		/// value as it is and runs the type check only while the flag is still FALSE. Across the
		/// MapSegment run, the flag ends true if any element passes the check.
		/// </summary>
		public Flowable UpdateParentLibraryFlag(Environment env, Globals globals)
		{
			return env.setVariable(MappingSymbols.IsDefinedInParentLibrary,
			                       env.lookupVariable(MappingSymbols.IsDefinedInParentLibrary).flatmap(new GenericInternalFunction(this, 4,
			                                                                                                new Object[]
			                                                                                                {
				                                                                                                env,
				                                                                                                globals
			                                                                                                })));
		}
		
		/// <summary>
		/// Continuation for label 4, receiving the current flag value.
		/// </summary>
		public Flowable ContinueParentLibraryCheck(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				// A flag that still holds an unevaluated symbolic value cannot be branched on, so
				// the check is aborted.
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			// Only a FALSE flag triggers CheckParentLibraryType. Label 3 then normalizes its
			// result.
			if (arg == Globals.FALSE)
			{
				return CheckParentLibraryType(env, globals).flatmap(new GenericInternalFunction(this, 3,
				                                                                  new Object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Pairs the symbol-table type of the dotted IntrinsicTypeName with the symbol-table type
		/// of ObjectType. If the first is a VbUserType and the second a MultipleHashtable, it goes
		/// on to CheckEventInType. Any other pair gives FALSE.
		/// </summary>
		public Flowable CheckParentLibraryType(Environment env, Globals globals)
		{
			Sexp res =
				env.lookupVariable(MappingSymbols.Epair).apply(MUtils.the_sexecuting(MappingSymbols.GetType,
				                                                                 env.lookupVariable(MappingSymbols.SymbolTable)).
					apply(env.lookupVariable(MappingSymbols.CompleteNameToDot).apply(env.lookupVariable(MappingSymbols.IntrinsicTypeName).crossCons(
					         Compound.nil), null, globals).crossCons(Compound.nil), null, globals).
					crossCons(MUtils.the_sexecuting(MappingSymbols.GetType,
					                                env.lookupVariable(MappingSymbols.SymbolTable)).apply(env.
					                                                                                    lookupVariable(MappingSymbols.
						                                                                                    ObjectType).
					                                                                                    crossCons(
						                                                                                    Compound.
						                                                                                    nil), null,
					                                                                                    globals).
					          crossCons(Compound.nil)), null,
					      globals).getHead();
			Flowable frobj = null;
			var cframe = PairFrame.nil;
			// MatchTypePair binds Type1 and TypeHash2, and the adjoined environment makes them
			// visible to CheckEventInType.
			if ((frobj = MatchTypePair(res, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) frobj.getHead());
				return CheckEventInType(env, globals);
			}
			else
			{
				frobj = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Pairs the event's function type found through GetDotType on Type1 with the entry stored
		/// under EName in TypeHash2. When both are function types, the result comes from MatchArgs
		/// on their argument parts. When the first is unresolved, an event counts as present only
		/// if its signature is not one of the two known ones. Any other shape gives FALSE.
		/// </summary>
		public Flowable CheckEventInType(Environment env, Globals globals)
		{
			Sexp res =
				env.lookupVariable(MappingSymbols.Epair).apply(MUtils.the_sexecuting(MappingSymbols.GetDotType,
				                                                                 env.lookupVariable(MappingSymbols.SymbolTable)).
					apply(env.lookupVariable(MappingSymbols.Type1).crossCons(env.lookupVariable(MappingSymbols.AmpId).apply(env.
					                                                                                                    lookupVariable
					                                                                                                    (MappingSymbols.
						                                                                                                    EName).
					                                                                                                    crossCons
					                                                                                                    (Compound.
					                                                                                                     nil),
					                                                                                                    null,
					                                                                                                    globals).
					                                                                                crossCons(Globals.FALSE.
					                                                                                          crossCons(Compound
						                                                                                          .nil))),
					      null, globals).crossCons(MUtils.the_sexecuting(MappingSymbols.Get, env.lookupVariable(MappingSymbols.
						                                                                      TypeHash2)).apply(env.
					                                                                                       lookupVariable(
						                                                                                       MappingSymbols.
						                                                                                       EName).
					                                                                                       crossCons(
						                                                                                       Compound.
						                                                                                       nil), null,
					                                                                                       globals).
					                                                                 crossCons(Compound.nil)), null,
					      globals).getHead();
			Flowable frobj = null;
			var cframe = PairFrame.nil;
			if ((frobj = MatchFunTypePair(res, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) frobj.getHead());
				// Args1 and Args2 come from the second element of each AmpFunType. MatchArgs
				// compares them to decide the result.
				return env.lookupVariable(MappingSymbols.MatchArgs).apply(env.lookupVariable(MappingSymbols.Args1).
				                                                   crossCons(env.lookupVariable(MappingSymbols.Args2).
				                                                             crossCons(Compound.nil)), null, globals);
			}
			else
			{
				if ((frobj = MatchUnresolvedPair(res, cframe, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) frobj.getHead());
					// Negates IsKnownEventSignature: a known name and argument-count pair yields
					// FALSE, and anything else yields TRUE.
					return IsKnownEventSignature(env, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
				}
				else
				{
					frobj = PairFrame.nil;
					return Globals.FALSE;
				}
			}
		}
		
		/// <summary>
		/// Pairs EName with the length of the Args2 segment. It returns TRUE when that pair equals
		/// either of two fixed atom pairs, and FALSE otherwise.
		/// </summary>
		public Flowable IsKnownEventSignature(Environment env, Globals globals)
		{
			Sexp resqterm =
				env.lookupVariable(MappingSymbols.Epair).apply(env.lookupVariable(MappingSymbols.EName).crossCons(env.
				                                                                                          lookupVariable(
					                                                                                          MappingSymbols.
					                                                                                          SegmentLength).
				                                                                                          apply(env.
				                                                                                                lookupVariable(
					                                                                                                MappingSymbols.
					                                                                                                Args2).
				                                                                                                crossCons(Compound.
					                                                                                                nil),
				                                                                                                null,
				                                                                                                globals).
				                                                                          crossCons(Compound.nil)), null,
				           globals).getHead();
			Flowable frobj = null;
			var cframe = PairFrame.nil;
			if ((frobj = MatchEventSignature(resqterm, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				frobj = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Tries the first fixed signature, then interleaves with a promise, label 2, that tries
		/// the second against the same frame. The stream is non-empty when either one matches.
		/// </summary>
		public Flowable MatchEventSignature(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var rcframe = cframe;
			Flowable qresult = null;
			qresult = MatchFirstEventSignature(exp, cframe, env, globals);
			return qresult.interleave(new GenericPromise(this, 2,
			                                             new Object[]
			                                             {
				                                             exp,
				                                             rcframe,
				                                             env,
				                                             globals
			                                             }));
		}
		
		public Flowable MatchAlternativeEventSignature(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSecondEventSignature(exp, cframe, env, globals);
		}
		
		public Flowable MatchSecondEventSignature(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.Epair)) != null)
			{
				return MatchSecondEventSignatureParts(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly two pair elements. The first must equal atom m109502 and the second
		/// atom m108978.
		/// </summary>
		public Flowable MatchSecondEventSignatureParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.Length() == 2))
			{
				return KStream.theEmptyStream;
			}
			
			var cond = exp.car.equalp(AtomTable.m109502);
			if (!cond)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				exp = exp.cdr;}
			
			cond = exp.car.equalp(AtomTable.m108978);
			if (!cond)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				exp = exp.cdr;}
			
			return cframe;
		}
		
		public Flowable MatchFirstEventSignature(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.Epair)) != null)
			{
				return MatchFirstEventSignatureParts(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly two pair elements. The first must equal atom z1109499 and the second
		/// atom m108978, the same second atom as the other signature.
		/// </summary>
		public Flowable MatchFirstEventSignatureParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.Length() == 2))
			{
				return KStream.theEmptyStream;
			}
			
			var cond = exp.car.equalp(AtomTable.z1109499);
			if (!cond)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				exp = exp.cdr;}
			
			cond = exp.car.equalp(AtomTable.m108978);
			if (!cond)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				exp = exp.cdr;}
			
			return cframe;
		}
		
		/// <summary>
		/// Matches a pair whose first element is an UnresolvedType with no arguments. Label 1 then
		/// requires the rest to be a single AmpFunType.
		/// </summary>
		public Flowable MatchUnresolvedPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.Epair)) != null)
			{
				return MatchUnresolvedPairParts(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// An empty pair fails. Otherwise label 1 passes the elements after the first to
		/// MatchUnresolvedFunTypeTail.
		/// </summary>
		public Flowable MatchUnresolvedPairParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchUnresolvedType(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1,
				                                                                                  new Object[]
				                                                                                  {
					                                                                                  exp.cdr,
					                                                                                  env,
					                                                                                  globals
				                                                                                  }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly one element must remain, and it has to be an AmpFunType.
		/// </summary>
		public Flowable MatchUnresolvedFunTypeTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				return MatchUnresolvedFunType(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchUnresolvedFunType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpFunType)) != null)
			{
				return BindUnresolvedFunArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Expects two AmpFunType arguments. The first is skipped, and only the second is bound as
		/// Args2.
		/// </summary>
		public Flowable BindUnresolvedFunArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.Args2, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchUnresolvedType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.UnresolvedType)) != null)
			{
				return MatchUnresolvedTypeArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches only an UnresolvedType with no arguments.
		/// </summary>
		public Flowable MatchUnresolvedTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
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
		/// Matches a pair of two AmpFunType terms. Label 0 binds Args1 from the first, then
		/// MatchFunTypeTail binds Args2 from the second.
		/// </summary>
		public Flowable MatchFunTypePair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.Epair)) != null)
			{
				return MatchFunTypePairParts(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// An empty pair fails. Otherwise the first element is matched, and label 0 handles the
		/// rest.
		/// </summary>
		public Flowable MatchFunTypePairParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchFirstFunType(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0,
				                                                                                   new Object[]
				                                                                                   {
					                                                                                   exp.cdr,
					                                                                                   env,
					                                                                                   globals
				                                                                                   }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly one element must remain after the first function type.
		/// </summary>
		public Flowable MatchFunTypeTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				return MatchSecondFunType(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSecondFunType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpFunType)) != null)
			{
				return BindSecondFunArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Skips the first AmpFunType argument and binds the second as Args2. Any count other than
		/// two fails.
		/// </summary>
		public Flowable BindSecondFunArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.Args2, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchFirstFunType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpFunType)) != null)
			{
				return BindFirstFunArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Skips the first AmpFunType argument and binds the second as Args1. Any count other than
		/// two fails.
		/// </summary>
		public Flowable BindFirstFunArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.Args1, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchTypePair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.Epair)) != null)
			{
				return MatchTypePairParts(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly two elements: a VbUserType bound as Type1 and a MultipleHashtable bound
		/// as TypeHash2. A type mismatch in either position fails the whole pair.
		/// </summary>
		public Flowable MatchTypePairParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				if (AMHelper.isType(MappingSymbols.VbUserType, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Binding(MappingSymbols.Type1, exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				
				exp = exp.cdr;
				if (AMHelper.isType(MappingSymbols.MultipleHashtable, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Binding(MappingSymbols.TypeHash2, exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Continuation for label 3. It applies the same symbolic-value guard as
		/// ContinueParentLibraryCheck and otherwise passes the check result on as the new flag
		/// value.
		/// </summary>
		public Flowable FinishParentLibraryCheck(Sexp arg, Environment env, Globals globals)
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
		/// Requires exactly two arguments, bound in order as ExceptionMessageName and Stacktrace.
		/// </summary>
		public Flowable MatchErrorArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.ExceptionMessageName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.Stacktrace, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Passes to Wc a segment of a fixed atom, ObjectTypeName, EName and a second fixed atom.
		/// It returns nil, so ExternalMap keeps the nil defined before the TryCatch.
		/// </summary>
		public Flowable ReportExternalMapError(Environment env, Globals globals)
		{
			env.lookupVariable(MappingSymbols.Wc).apply(env.lookupVariable(MappingSymbols.Segment).apply(AtomTable.z1109459.
			                                                                                      crossCons(
				                                                                                      env.lookupVariable(MappingSymbols.
					                                                                                      ObjectTypeName).crossCons(
					                                                                                      env.lookupVariable(
						                                                                                      MappingSymbols.
						                                                                                      EName).
					                                                                                      crossCons(AtomTable.
					                                                                                          m109460.
					                                                                                          crossCons(
						                                                                                          Compound.
						                                                                                          nil)))),
			                                                      null, globals).crossCons(Compound.nil), null, globals).
				forceAllSolutions();
			return Compound.nil;
		}
		
		/// <summary>
		/// Stores the computed map in ExternalMap, which resolves to the variable defined in
		/// MigrateEventSub's env.
		/// </summary>
		public Flowable SetExternalMap(Environment env, Globals globals)
		{
			return env.setVariable(MappingSymbols.ExternalMap, ComputeExternalMap(env, globals));
		}
		
		/// <summary>
		/// Looks up the external declaration map for ObjectTypeName and EName. An empty result
		/// gives nil. Any other result is bound as Map and mapped with ApplyEventDeclArrow, and the
		/// mapped list is evaluated in an optimized copy of the environment.
		/// </summary>
		public Flowable ComputeExternalMap(Environment env, Globals globals)
		{
			Sexp res = env.lookupVariable(MappingSymbols.GetExternalEventDeclMap).apply(env.lookupVariable(MappingSymbols.ObjectTypeName).
			                                                         crossCons(env.lookupVariable(MappingSymbols.EName).
			                                                                   crossCons(Compound.nil)), null, globals).
				getHead();
			Flowable frobj = null;
			var cframe = PairFrame.nil;
			// A nil lookup result means no external map, so nil is returned and MigrateEventSub
			// takes its search or fallback path.
			if ((frobj = MatchEmptyMap(res, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				return Compound.nil;
			}
			else
			{
				// BindMap accepts any value, so every non-nil lookup result reaches the evaluation
				// below.
				if ((frobj = BindMap(res, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) frobj.getHead());
					return env.lookupVariable(MappingSymbols.Eval).apply(env.lookupVariable(MappingSymbols.Map).apply(env.
					                                                                                               lookupVariable
					                                                                                               (
						                                                                                               MappingSymbols.
						                                                                                               ApplyEventDeclArrow).
					                                                                                               apply(Compound
					                                                                                                       .nil,
					                                                                                                     null,
					                                                                                                     globals).
					                                                                                               crossCons(Compound.nil),
					                                                                                               null,
					                                                                                               globals).
					                                                  crossCons(env.optimize().crossCons(Compound.nil)),
					                                                  null, globals);
				}
				else
				{
					throw new OutOfTheLanguageException(AtomTable.m107180);
				}
			}
		}
		
		/// <summary>
		/// Binds the whole expression as Map without inspecting it.
		/// </summary>
		public Flowable BindMap(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(MappingSymbols.Map, expr));
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only when expr is nil.
		/// </summary>
		public Flowable MatchEmptyMap(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		/// <summary>
		/// Resumes a matcher or body chosen by label, unpacking the state array in the order it was
		/// built at the creation site. For most labels arg is the frame produced by the previous
		/// step. Labels 6 and 2 ignore arg and resume from the frame saved in state.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 12:
					// The frame carried by arg is adjoined to this closure's env, and the result
					// is kept in InternalFunction.addjoinresult before LookupInnerEventDeclMap
					// runs in it.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = LookupInnerEventDeclMap(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 11:
					result = MatchDeclSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 10:
					// Same as label 12, but runs the event-sub migration body for the frame
					// carried by arg.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = MigrateEventSub(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 9:
					result = BindSubDecl((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 8:
					result = BindSubDeclTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 7:
					result = BindSubName((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 6:
					// Resumes the CompName scan one element past the separator position that has
					// already been tried, starting again from the frame saved before CompName was
					// bound.
					result = MatchCompNamePrefix(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2],
					                             (Environment) state[3], (Globals) state[4]);
					break;
				case 5:
					result = MatchEventNameSegment((Compound) state[0], (Compound) state[1], (Frame) arg,
					                               (Environment) state[2], (Globals) state[3]);
					break;
				case 4:
					result = ContinueParentLibraryCheck(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 3:
					result = FinishParentLibraryCheck(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 2:
					result = MatchAlternativeEventSignature((Sexp) state[0], (Frame) state[1], (Environment) state[2],
					                                        (Globals) state[3]);
					break;
				case 1:
					result = MatchUnresolvedFunTypeTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 0:
					result = MatchFunTypeTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Produces a closure with the same body selector bound to a different environment. Globals
		/// are passed as null, which the constructor does not keep.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ClosureProcedure(closureid, env, null);
		}
	}
}
