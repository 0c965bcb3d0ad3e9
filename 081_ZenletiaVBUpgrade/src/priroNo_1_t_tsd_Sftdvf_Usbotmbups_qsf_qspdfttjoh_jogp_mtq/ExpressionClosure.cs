/*
 * Runs one of four one-argument closure bodies, chosen by closureid, and matches patterns over the
 * program's list values. Closures 0, 2 and 3 bind their argument as TargetDir, build a
 * FileInfoName from it and write generated segments through SaveFile. Closure 0 also maps a
 * closure 1 over the segment built from UserTypes. Closure 1 matches an element's list and builds
 * a ListStar result from the names it binds. Each matching step returns a Frame on success or
 * KStream.theEmptyStream on failure; steps that can yield several frames pass the rest of the work
 * to call through a numbered label and a state array.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Constants = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OfxJoefy_mtq.Constants;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq
{
	/// <summary>
	/// A closure atom whose apply runs the body chosen by closureid, and whose call resumes
	/// suspended matching steps. The steps are chained as Frame → Frame stream continuations.
	/// </summary>
	[System.Serializable]
	public class ExpressionClosure : ClosureAtom
	{
		/// <summary>
		/// Continuation dispatcher. Each label matches the index that a matching method stores in
		/// its GenericInternalFunction or GenericPromise, and the state array is cast back in the
		/// same order it was filled. arg is always the frame produced by the previous stream
		/// element.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 6:
					// Label 6 comes from EvaluateListElements: once the head string has matched,
					// it matches the rest of the list.
					result = EvaluateCompoundWithEnding((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 5:
					// Label 5 comes from EvaluateSecondStep: once the MultipleHashtable form has
					// matched, the whole form is recorded as TableInfo.
					result = BindExpressionToFrame((Sexp)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 4:
					// Label 4 resumes the EvaluateEachElement loop with the remaining arguments
					// when a step produced more than one frame.
					result = EvaluateEachElement((Compound)state[0], (Compound)state[1], (Frame) arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 3:
					// Label 3 comes from EvaluateHeadThenRest: once the string has matched, the
					// string is recorded as ListName.
					result = BindDataFrame((Sexp)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 2:
					// Label 2 resumes EvaluateCharSequence on the remaining characters. It uses
					// the closure's own env field rather than an entry in the state array.
					result = EvaluateCharSequence((Compound)state[0], (Compound)state[1], env, (Frame) arg, (Globals)state[2]);
					break;
				case 1:
					// Label 1 is the lazy alternative queued by EvaluateCharSequence's interleave.
					// It consumes the current character, provided that character is not the
					// excluded constant, against the frame in state[2]. It then continues with the
					// remaining characters through label 0.
					Flowable flowable4 = CheckPrefixMatch(((Compound) state[0]).car, (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					ExpressionClosure closure4 = this;
					int i4 = 0;
					object[] s4 = new object[3];
					s4[0] = ((Compound) state[0]).cdr;
					s4[1] = (Compound)state[1];
					s4[2] = (Globals)state[4];
					result = flowable4.flatmap(new GenericInternalFunction(closure4, i4, s4));
					break;
				case 0:
					// Label 0 takes the same path as label 2. It is reached from the label 1
					// branch above.
					result = EvaluateCharSequence((Compound)state[0], (Compound)state[1], env, (Frame) arg, (Globals)state[2]);
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Selects the body that apply runs: 0 saves user-type output, 1 transforms one list, 2
		/// saves the project binary segment, and 3 saves the two interface files.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored. Only the id and the environment handed to the base
		/// class are kept.
		/// </summary>
		public ExpressionClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Binds the single argument into a fresh frame, runs the chosen body in env extended with
		/// that frame, and returns the body's stream. An unknown closureid leaves refpart null, so
		/// the method returns null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable returnFlowable = null;
			Flowable refpart = null;
			switch (closureid)
			{
				case 1:
					refpart = BindExpressionFrame(args, env, globals);
					if (refpart != KStream.theEmptyStream)
					{
						// getHead takes the frame itself, because a successful bind returns the
						// frame as the stream.
						returnFlowable = EvaluateCurrentExpression(env.adjoin ((Frame) refpart.getHead()), globals);
					}
					break;
				case 3:
					refpart = BindSingleArgumentFrame(args, env, globals);
					if (refpart != KStream.theEmptyStream)
					{
						returnFlowable = ApplyStoredArguments(env.adjoin ((Frame) refpart.getHead()), globals);
					}
					break;
				case 2:
					refpart = BindOperandFrame(args, env, globals);
					if (refpart != KStream.theEmptyStream)
					{
						returnFlowable = ApplyRecordedOperand(env.adjoin ((Frame) refpart.getHead()), globals);
					}
					break;
				case 0:
					refpart = BindQuotedFrame(args, env, globals);
					if (refpart != KStream.theEmptyStream)
					{
						returnFlowable = ApplyCollectedResult(env.adjoin ((Frame) refpart.getHead()), globals);
					}
					break;
			}
			// Reached only when the argument list did not have exactly one element. With
			// CallxOperator as exp the call yields no solutions; a symbol exp is returned
			// unchanged; anything else is reported as outside the language.
			if (refpart == KStream.theEmptyStream)
			{
				if (exp == Symbols.CallxOperator)
				{
					returnFlowable = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					returnFlowable = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return returnFlowable;
		}
		
		/// <summary>
		/// Rebinds the same body to another environment. The copy gets null globals, which the
		/// constructor does not keep anyway.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ExpressionClosure(closureid, env, null);
		}
		
		/// <summary>
		/// Accepts only a list of exactly one element. For example, (d) binds TargetDir to d, while
		/// () and (d e) yield the empty stream. The same test appears in each Bind method.
		/// </summary>
		public Flowable BindSingleArgumentFrame(Compound exp, Environment env, Globals globals)
		{
			Frame pframe = PairFrame.nil;
			
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				pframe = pframe.addBinding(new Binding(Symbols.TargetDir, (Flowable) exp.car));
				return pframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body of closure 3. It writes two files under TargetDir, one named with constant z1203617
		/// and one with m203620. Each file name is made by NewFileInfoName.
		/// </summary>
		public Flowable ApplyStoredArguments(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(Symbols.FileInfoName, env.lookupVariable(Symbols.NewFileInfoName).apply ((Compound) env.lookupVariable(Symbols.TargetDir).crossCons (((Sexp) Constants.z1203617).crossCons (Compound.nil)), (Flowable) null, globals))).forceAllSolutions();
			env.lookupVariable(Symbols.SaveFile).apply ((Compound) env.lookupVariable(Symbols.FileInfoName).crossCons (env.lookupVariable(Symbols.HashtableToSegment).apply ((Compound) MUtils.the_sexecuting(Symbols.ClassesWithInterface, env.lookupVariable(Symbols.InterfacesManager)).crossCons (Compound.nil), (Flowable) null, globals).crossCons (Compound.nil)), (Flowable) null, globals).forceAllSolutions();
			// setVariable is used rather than defineVariable because FileInfoName was already
			// defined above in this same environment.
			env.setVariable(Symbols.FileInfoName, env.lookupVariable(Symbols.NewFileInfoName).apply ((Compound) env.lookupVariable(Symbols.TargetDir).crossCons (((Sexp) Constants.m203620).crossCons (Compound.nil)), (Flowable) null, globals)).forceAllSolutions();
			// The second file receives the InterfaceInfo table as a segment, wrapped by
			// SaveSegmentWithProjectName with TRUE. The save is returned unforced, so the caller
			// decides when it runs.
			return env.lookupVariable(Symbols.SaveFile).apply ((Compound) env.lookupVariable(Symbols.FileInfoName).crossCons (env.lookupVariable(Symbols.SaveSegmentWithProjectName).apply ((Compound) env.lookupVariable(Symbols.HashtableToSegment).apply ((Compound) MUtils.the_sexecuting(Symbols.InterfaceInfo, env.lookupVariable(Symbols.InterfacesManager)).crossCons (Compound.nil), (Flowable) null, globals).crossCons (((Sexp) Globals.TRUE).crossCons (Compound.nil)), (Flowable) null, globals).crossCons (Compound.nil)), (Flowable) null, globals);
		}
		
		public Flowable BindOperandFrame(Compound exp, Environment env, Globals globals)
		{
			Frame pframe = PairFrame.nil;
			
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				pframe = pframe.addBinding(new Binding(Symbols.TargetDir, (Flowable) exp.car));
				return pframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body of closure 2. It saves one file under TargetDir, named with m203610, whose content
		/// is a Segment of CurrentProjectName and ProjectBinaryName.
		/// </summary>
		public Flowable ApplyRecordedOperand(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(Symbols.FileInfoName, env.lookupVariable(Symbols.NewFileInfoName).apply ((Compound) env.lookupVariable(Symbols.TargetDir).crossCons (((Sexp) Constants.m203610).crossCons (Compound.nil)), (Flowable) null, globals))).forceAllSolutions();
			return env.lookupVariable(Symbols.SaveFile).apply ((Compound) env.lookupVariable(Symbols.FileInfoName).crossCons (env.lookupVariable(Symbols.Segment).apply ((Compound) env.lookupVariable(Symbols.CurrentProjectName).crossCons (env.lookupVariable(Symbols.ProjectBinaryName).crossCons (Compound.nil)), (Flowable) null, globals).crossCons (Compound.nil)), (Flowable) null, globals);
		}
		
		public Flowable BindQuotedFrame(Compound exp, Environment env, Globals globals)
		{
			Frame pframe = PairFrame.nil;
			
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				pframe = pframe.addBinding(new Binding(Symbols.TargetDir, (Flowable) exp.car));
				return pframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body of closure 0. It builds the file name, maps a new closure 1 over each element of
		/// the UserTypes segment into FileContent, and saves the flattened result. FileContent must
		/// be defined and forced before SegmentFlatten reads it.
		/// </summary>
		public Flowable ApplyCollectedResult(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(Symbols.FileInfoName, env.lookupVariable(Symbols.NewFileInfoName).apply ((Compound) env.lookupVariable(Symbols.TargetDir).crossCons (((Sexp) Constants.m203546).crossCons (Compound.nil)), (Flowable) null, globals))).forceAllSolutions();
			
			((Sexp) env.defineVariable(Symbols.FileContent, env.lookupVariable(Symbols.MapSegment).apply ((Compound) new ExpressionClosure(1, env, globals).crossCons (env.lookupVariable(Symbols.HashtableToSegment).apply ((Compound) env.lookupVariable(Symbols.UserTypes).crossCons (Compound.nil), (Flowable) null, globals).crossCons (Compound.nil)), (Flowable) null, globals))).forceAllSolutions();
			
			return env.lookupVariable(Symbols.SaveFile).apply ((Compound) env.lookupVariable(Symbols.FileInfoName).crossCons (env.lookupVariable(Symbols.SegmentFlatten).apply ((Compound) env.lookupVariable(Symbols.FileContent).crossCons (Compound.nil), (Flowable) null, globals).crossCons (Compound.nil)), (Flowable) null, globals);
		}
		
		public Flowable BindExpressionFrame(Compound exp, Environment env, Globals globals)
		{
			Frame pframe = PairFrame.nil;
			
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				// Closure 1 binds its argument as CurrentList rather than TargetDir.
				// EvaluateHeadExpression reads it back from there.
				pframe = pframe.addBinding(new Binding(Symbols.CurrentList, (Flowable) exp.car));
				return pframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateCurrentExpression(Environment env, Globals globals)
		{
			return EvaluateHeadExpression(env, globals);
		}
		
		/// <summary>
		/// Takes the first value of CurrentList and tries the list pattern on it with an empty
		/// frame. On a match, it returns ListStar of "project + z1203599 + ListName" and a Segment
		/// holding an Epair. That Epair is named "project + z1203599 + EpairName" and holds the
		/// segment form of TableInfo. Only the first matching frame is used.
		/// </summary>
		public Flowable EvaluateHeadExpression(Environment env, Globals globals)
		{
			Sexp arg = env.lookupVariable(Symbols.CurrentList).getHead();
			Flowable kr = null;
			Frame f = PairFrame.nil;
			
			if ((kr = ExpandListAtom(arg, f, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin ((Frame) kr.getHead());
				return env.lookupVariable(Symbols.ListStar).apply ((Compound) env.lookupVariable(Symbols.StringAppend).apply ((Compound) env.lookupVariable(Symbols.CurrentProjectName).crossCons (((Sexp) Constants.z1203599).crossCons (env.lookupVariable(Symbols.ListName).crossCons (Compound.nil))), (Flowable) null, globals).crossCons (env.lookupVariable(Symbols.Segment).apply ((Compound) env.lookupVariable(Symbols.Epair).apply ((Compound) env.lookupVariable(Symbols.StringAppend).apply ((Compound) env.lookupVariable(Symbols.CurrentProjectName).crossCons (((Sexp) Constants.z1203599).crossCons (env.lookupVariable(Symbols.EpairName).crossCons (Compound.nil))), (Flowable) null, globals).crossCons (MUtils.the_sexecuting(Symbols.ToSegment, env.lookupVariable(Symbols.TableInfo)).apply ((Compound) Compound.nil, (Flowable) null, globals).crossCons (Compound.nil)), (Flowable) null, globals).crossCons (Compound.nil), (Flowable) null, globals).crossCons (Compound.nil)), (Flowable) null, globals);
			}
			else
			{
				// No match: the result is an empty Segment. This means unmatched elements still
				// contribute a value to MapSegment.
				kr = PairFrame.nil;
				env = env.adjoin ((Frame) kr.getHead());
				return env.lookupVariable(Symbols.Segment).apply ((Compound) Compound.nil, (Flowable) null, globals);
			}
		}
		
		/// <summary>
		/// Only a ListAtom can match. Its expanded content is then matched as a list.
		/// </summary>
		public Flowable ExpandListAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is ListAtom)
			{
				return EvaluateListElements(((ListAtom) exp).getExpandedListContent(), cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// A list matches when its head string matches and its tail then matches through label 3
		/// and label 6. An empty list never matches.
		/// </summary>
		public Flowable EvaluateListElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable fl = EvaluateHeadThenRest(exp.car, cframe, env, globals);
				ExpressionClosure closure6 = this;
				int i6 = 6;
				object[] s6 = new object[3];
				s6[0] = exp.cdr;
				s6[1] = env;
				s6[2] = globals;
				return fl.flatmap(new GenericInternalFunction(closure6, i6, s6));
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The tail must be non-empty. withEndingAtomToKons converts it to one expression, which
		/// must then be a segment.
		/// </summary>
		public Flowable EvaluateCompoundWithEnding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return EvaluateExpressionTail(exp.withEndingAtomToKons(), cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateExpressionTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateSegmentAtom(exp, cframe, env, globals);
		}
		
		public Flowable EvaluateSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return EvaluateSegmentList(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The segment must hold exactly one element, for example the single form (Epair name
		/// table).
		/// </summary>
		public Flowable EvaluateSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return EvaluateFunctorArguments(exp.car, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression returns the form when its functor is Epair, and null
		/// otherwise. Only the argument list is then examined.
		/// </summary>
		public Flowable EvaluateFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Epair)) != null)
			{
				return BindFirstArgument(((Compound) exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds EpairName to the first Epair argument and requires exactly one more argument. For
		/// example, (Epair n t) passes t on, while (Epair n) and (Epair n t u) fail.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool loopExit = exp == Compound.nil;
			
			if (!loopExit)
			{
				cframe = cframe.addBinding(new Binding(Symbols.EpairName, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			loopExit = exp == Compound.nil || exp.cdr != Compound.nil;
			
			if (!loopExit)
			{
				return EvaluateSecondStep(exp.car, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the second Epair argument as a MultipleHashtable form. Each resulting frame then
		/// records that form as TableInfo through label 5.
		/// </summary>
		public Flowable EvaluateSecondStep(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable fl = null;
			fl = EvaluateFunctorTail(exp, cframe, env, globals);
			Flowable fl4 = fl;
			ExpressionClosure closure4 = this;
			int i4 = 5;
			object[] s4 = new object[3];
			s4[0] = exp;
			s4[1] = env;
			s4[2] = globals;
			return fl4.flatmap(new GenericInternalFunction(closure4, i4, s4));
		}
		
		public Flowable BindExpressionToFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.TableInfo, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Requires the MultipleHashtable functor. Its arguments are then walked by
		/// EvaluateEachElement.
		/// </summary>
		public Flowable EvaluateFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.MultipleHashtable)) != null)
			{
				return EvaluateTailList(((Compound) exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateTailList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateEachElement(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Walks the arguments with the element step. While each step yields a single frame, the
		/// loop continues inline; if a step yields several frames, it suspends into label 4 with
		/// the remaining list.
		/// </summary>
		public Flowable EvaluateEachElement(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable fl = null;
			Frame f = cframe;
			
			while (exp != Compound.nil)
			{
				if ((fl = PassThroughFrame(exp.car, f, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					
					if (fl.isSingletonStream())
					{
						f = (Frame) fl.getHead();
					}
					else
					{
						Flowable fl4 = fl;
						ExpressionClosure closure4 = this;
						int i4 = 4;
						object[] s4 = new object[4];
						s4[0] = exp;
						s4[1] = iseg;
						s4[2] = env;
						s4[3] = globals;
						return fl4.flatmap(new GenericInternalFunction(closure4, i4, s4));
					}
				}
				else
				{
					return FinishEvaluation(exp, cframe, env, globals);
				}
			}
			
			// The loop ends with exp empty, so FinishEvaluation returns the frame.
			return FinishEvaluation(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The element step places no condition on an argument and returns its frame unchanged. As
		/// a result, a MultipleHashtable form with any number of arguments matches.
		/// </summary>
		public Flowable PassThroughFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only once every argument has been consumed.
		/// </summary>
		public Flowable FinishEvaluation(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the head as a string, then binds that string as ListName through label 3 for
		/// every resulting frame.
		/// </summary>
		public Flowable EvaluateHeadThenRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable fl = null;
			fl = EvaluateStringAtom(exp, cframe, env, globals);
			Flowable fl6 = fl;
			ExpressionClosure closure6 = this;
			int i6 = 3;
			object[] s6 = new object[3];
			s6[0] = exp;
			s6[1] = env;
			s6[2] = globals;
			return fl6.flatmap(new GenericInternalFunction(closure6, i6, s6));
		}
		
		public Flowable BindDataFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.ListName, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// A string is matched as its list of characters. Any other atom fails.
		/// </summary>
		public Flowable EvaluateStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return EvaluateCharList(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateCharList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateCharSequence(exp, exp, env, cframe, globals);
		}
		
		/// <summary>
		/// Matches characters as "any run of characters other than m203556, followed by exactly the
		/// seven-constant suffix". At each position it first tries the suffix. If the suffix
		/// matches, that frame is interleaved with the lazy alternative of consuming one more
		/// character (label 1). Otherwise one character is consumed and the loop continues.
		/// </summary>
		public Flowable EvaluateCharSequence(Compound exp, Compound iseg, Environment env, Frame cframe, Globals globals)
		{
			Flowable fl = null;
			Frame f = cframe;
			Flowable fl5 = cframe;
			
			while (exp != Compound.nil)
			{
				if ((fl = MatchSevenSymbolPattern(exp, (Frame) fl5, env, globals)) != KStream.theEmptyStream)
				{
					Flowable fl1 = fl;
					ExpressionClosure closure1 = this;
					int i1 = 1;
					object[] s1 = new object[5];
					s1[0] = exp;
					s1[1] = iseg;
					s1[2] = cframe;
					s1[3] = env;
					s1[4] = globals;
					return fl1.interleave(new GenericPromise(closure1, i1, s1));
				}
				else if ((fl5 = CheckPrefixMatch(exp.car, (Frame) fl5, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					
					// A single frame keeps the loop going inline. Several frames suspend into
					// label 2 with the remaining characters.
					if (fl5.isSingletonStream())
					{
						fl5 = (Frame) fl5.getHead();
					}
					else
					{
						Flowable fl2 = fl5;
						ExpressionClosure closure2 = this;
						int i2 = 2;
						object[] s2 = new object[3];
						s2[0] = exp;
						s2[1] = iseg;
						s2[2] = globals;
						return fl2.flatmap(new GenericInternalFunction(closure2, i2, s2));
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			// Reached only when every character was consumed without a suffix match. An empty list
			// has length 0, so this call yields the empty stream.
			return MatchSevenSymbolPattern(exp, (Frame) fl5, env, globals);
		}
		
		/// <summary>
		/// Negated test: the character passes when MatchKeywordAtom fails on it. The frame is
		/// returned unchanged, so no binding is made.
		/// </summary>
		public Flowable CheckPrefixMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(MatchKeywordAtom(exp, cframe, env, globals) == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only when exactly seven elements remain and they equal, in order, the seven
		/// constants; the second and fourth are compared with the same constant. For example, a
		/// remaining list of length 8 fails at once without comparing any element.
		/// </summary>
		public Flowable MatchSevenSymbolPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool loopExit = exp.Length() == 7;
			
			if (loopExit)
			{
				loopExit = exp.car.equalp (Constants.z1203559);
				
				if (!loopExit)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					loopExit = exp.car.equalp (Constants.m203560);
					
					if (!loopExit)
					{
						return KStream.theEmptyStream;
					}
					else
					{
						exp = exp.cdr;
						loopExit = exp.car.equalp (Constants.z1203561);
						
						if (!loopExit)
						{
							return KStream.theEmptyStream;
						}
						else
						{
							exp = exp.cdr;
							loopExit = exp.car.equalp (Constants.m203560);
							
							if (!loopExit)
							{
								return KStream.theEmptyStream;
							}
							else
							{
								exp = exp.cdr;
								loopExit = exp.car.equalp (Constants.m203562);
								
								if (!loopExit)
								{
									return KStream.theEmptyStream;
								}
								else
								{
									exp = exp.cdr;
									loopExit = exp.car.equalp (Constants.z1203563);
									
									if (!loopExit)
									{
										return KStream.theEmptyStream;
									}
									else
									{
										exp = exp.cdr;
										loopExit = exp.car.equalp (Constants.m203564);
										
										if (!loopExit)
										{
											return KStream.theEmptyStream;
										}
										else
										{
											exp = exp.cdr;
											return cframe;
										}
									}
								}
							}
						}
					}
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds, returning the frame unchanged, only when exp is equalp to constant m203556.
		/// </summary>
		public Flowable MatchKeywordAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			bool loopExit = exp.equalp (Constants.m203556);

			if (!loopExit)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
	}
}
