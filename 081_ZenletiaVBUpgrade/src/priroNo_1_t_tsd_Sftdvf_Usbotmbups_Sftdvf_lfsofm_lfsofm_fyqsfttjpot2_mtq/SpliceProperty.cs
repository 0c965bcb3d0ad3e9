/*
 * Registers three pattern-matching properties in an evaluator environment, each under a reserved
 * symbol. Each property's smatch returns either binding frames or the empty stream for no match.
 * SpliceProperty matches a CondMig form: it binds the first three arguments, checks that the
 * fourth is a segment whose items are all Epair forms with an identifier-typed second argument,
 * and binds the remaining arguments as a Container segment. When a step yields several frames, the
 * rest of the work runs through flatmap with a GenericInternalFunction, whose label and state
 * array are routed back into call. The two guard properties succeed with an empty frame only when
 * the expression has the ExpressionStatement type.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq
{
	/// <summary>
	/// Matcher registered as the IdentifierSymbol property; matching starts from an empty frame and
	/// adds bindings in order as the argument list is walked.
	/// </summary>
	[Serializable]
	public class SpliceProperty : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
		/// <summary>
		/// Constructing the instance is what registers it: defineVariable puts this object into the
		/// given environment under IdentifierSymbol, which is also the type it reports.
		/// </summary>
		public SpliceProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) {
			env = e;
			globals = g;
			type = ReservedSymbols.IdentifierSymbol;
			env.defineVariable(ReservedSymbols.IdentifierSymbol, this);
		}
	
		/// <summary>
		/// Entry point for matching; the result is either frames holding the CondMig bindings or
		/// the empty stream.
		/// </summary>
		public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,  Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
	
			// Each match begins from the empty frame, so bindings never leak between separate
			// smatch calls.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			result = ExpandMatch( exp ,  cframe ,  env ,  globals );
	
			return result;
		}
	
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandMatch( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,  Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			// A null result from the functor check means exp is not a CondMig form and matching
			// fails with the empty stream; otherwise its cdr, the argument list, is matched.
			exp  = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp ,  ReservedSymbols.CondMigSymbol );
			if( exp != null)  {
				return BindAndExpand(((Compound)exp).cdr ,  cframe ,  env ,  globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Consumes the argument list by position and needs at least four arguments; any shorter
		/// list fails with the empty stream. For (CondMig m n o s x y): Mode=m, CondName=n,
		/// AffectedObjExp=o, s is checked as a segment, and (x y) becomes the Container once that
		/// check yields frames.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAndExpand( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,  Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			bool isFinished;
			
			isFinished = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if(!isFinished)  {
				// addBinding's result is assigned back to cframe; the argument is cast to Flowable
				// to be stored as the binding value.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( ReservedSymbols.ModeSymbol , (Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			isFinished = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if(!isFinished)  {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( ReservedSymbols.CondNameSymbol , (Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			isFinished = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if(!isFinished)  {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( ReservedSymbols.AffectedObjExpSymbol , (Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			isFinished = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if(!isFinished)  {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable smResult;
				
				// The fourth argument is checked as a segment and yields a stream of frames; the
				// arguments after it are handled later, per frame.
				smResult = EvaluateSegment(exp.car ,  cframe ,  env ,  globals);
				SpliceProperty me = this;
				int label = 1;
				// Label 1 sends each frame from the segment check back into call, which resumes
				// with ProcessSegments on the arguments after the fourth; the order of state must
				// match the indices read there.
				object [] state = {exp.cdr, env, globals };
				
				return smResult.flatmap(new GenericInternalFunction(me, label, state));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Continuation step for label 1: binds whatever arguments remain after the fourth,
		/// including none, as the Container.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegments( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,  Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			return AddSegmentBinding(exp ,  exp ,  cframe ,  env ,  globals);
		}
	
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg ,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,  Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			// The remaining list is wrapped in one SegmentAtom rather than bound item by item;
			// with no remaining arguments the segment holds Compound.nil. The frame itself is
			// returned as the Flowable result.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( ReservedSymbols.ContainerSymbol , (Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
	
		/// <summary>
		/// Only a SegmentAtom can match here; any other expression fails with the empty stream. The
		/// segment's list contents are then checked item by item.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,  Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			if(exp is SegmentAtom)  {
				return EvaluateSegmentList( ((SegmentAtom)exp).segmentValue() ,  cframe ,  env ,  globals );
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentList( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,  Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			return EvaluateSequence(exp ,  exp ,  cframe ,  env ,  globals);
		}
	
		/// <summary>
		/// Walks the list left to right, checking each item against the current frame. A singleton
		/// result is unwrapped and the loop continues in place. A result with several frames ends
		/// the loop and passes the rest of the list to flatmap under label 0, so each frame resumes
		/// the walk on its own. An empty list succeeds at once with cframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg ,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,  Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingResult;
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame currentFrame = cframe;
			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  {
				bindingResult = EvaluateItem(exp.car ,  currentFrame ,  env ,  globals);
				// One failing item fails the whole sequence: FinishSequence then gets a non-nil
				// list and so returns the empty stream.
				if(bindingResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)  {
					exp = exp.cdr;
					// The head of a singleton is cast to Frame, so item checks must produce
					// frames.
					if(bindingResult.isSingletonStream())  {
						currentFrame = (Frame)bindingResult.getHead();
					} else {
						Flowable tmp = bindingResult;
						SpliceProperty me = this;
						int label = 0;
						// exp has already moved past the current item, so the continuation resumes
						// at the next one; call label 0 reads indices 0 to 3 back in this order.
						object [] state = {exp, iseg, env, globals };
						return tmp.flatmap(new GenericInternalFunction(me, label, state));
					}
				} else {
					return FinishSequence(exp ,  cframe ,  env ,  globals);
				}
			}
			// Reached only once the list is used up, so this returns cframe, the frame the
			// sequence was entered with.
			return FinishSequence(exp ,  cframe ,  env ,  globals);
		}
	
		/// <summary>
		/// Every item is checked the same way, by ValidateIsForm.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateItem( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,  Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			return ValidateIsForm( exp ,  cframe ,  env ,  globals );
		}
	
		/// <summary>
		/// Success test for a sequence: a fully consumed list yields cframe, and anything left over
		/// yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishSequence( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,  Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  {
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateIsForm( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,  Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			// Items must pass the functor check for EpairSymbol; a null result rejects the item.
			exp  = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp ,  ReservedSymbols.EpairSymbol );
			if( exp != null)  {
				return CheckArgumentType(((Compound)exp).cdr ,  cframe ,  env ,  globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Requires exactly two arguments. The first is skipped without any check, and the second
		/// must have the Identifier type according to AMHelper.isType. For (Epair a b) the list (a
		/// b) has length 2 and b is tested; (Epair a) and (Epair a b c) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckArgumentType( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,  Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			if(exp.Length() == 2)  {
				exp = exp.cdr;
				if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType( ReservedSymbols.IdentifierSymbol , exp.car ,  env ,  globals))  {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				// No bindings are added, so a passing item returns the incoming frame unchanged.
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Continuation dispatcher used by GenericInternalFunction. The label selects which step
		/// resumes, state holds the arguments captured when flatmap was set up, and arg is one
		/// frame from the stream being flatmapped. An unknown label returns null.
		/// </summary>
		public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call( int label ,  object[] state ,  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)  {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(label)  {
				case 1:
					result = ProcessSegments(( (Compound)state[0] ) ,  ((Frame)arg) ,  ( (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1] ) ,  ( (Globals)state[2] ));
					break;
				case 0:
					result = EvaluateSequence(( (Compound)state[0] ) ,  ( (Compound)state[1] ) ,  ((Frame)arg) ,  ( (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2] ) ,  ( (Globals)state[3] ));
					break;
			}
			return result;	
		}
	}

	/// <summary>
	/// Guard that matches only when exp has the ExpressionStatement type, yielding an empty frame
	/// with no bindings; it is registered under StatementSymbol.
	/// </summary>
	[Serializable]
	public class TypeGuardProperty : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
		public TypeGuardProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) {
			env = e;
			globals = g;
			type = ReservedSymbols.StatementSymbol;
			env.defineVariable(ReservedSymbols.StatementSymbol, this);
		}
	
		public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,  Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
	
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// isType alone decides the match; exp itself is never bound.
			if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ReservedSymbols.ExpressionStatementSymbol, exp, env, globals))  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			result = cframe;
	
			return result;
		}
	}

	/// <summary>
	/// Registered under ExpressionSymbol, yet it tests the same ExpressionStatement type as the
	/// previous guard. It returns an empty frame on success and the empty stream otherwise.
	/// </summary>
	[Serializable]
	public class SecondTypeGuardProperty : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
		public SecondTypeGuardProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) {
			env = e;
			globals = g;
			type = ReservedSymbols.ExpressionSymbol;
			env.defineVariable(ReservedSymbols.ExpressionSymbol, this);
		}
	
		public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,  Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
	
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ReservedSymbols.ExpressionStatementSymbol, exp, env, globals))  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			result = cframe;
	
			return result;
		}
	}
}
