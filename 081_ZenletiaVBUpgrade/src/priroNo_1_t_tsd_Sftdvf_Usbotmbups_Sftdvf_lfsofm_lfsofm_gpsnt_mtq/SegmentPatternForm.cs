/*
 * Decides whether a list expression has a fixed four-part shape, and returns a stream of binding
 * frames when it matches or theEmptyStream when it does not. The class is installed into an
 * environment as a value, and match is its entry point. match checks the first three elements one
 * at a time: one headed by PropertiesKey, one headed by ComponentsKey and one headed by EventsKey.
 * It then requires every remaining item to be a module declaration. Each step hands its frame to
 * the next through flatmap with a GenericInternalFunction whose integer label call() maps back to
 * the next method. Each segment of items binds a SegmentAtom under Props, Fields, Events or
 * FormClass in the frame.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using System;
	
	/// <summary>
	/// Each instance is stored in the environment twice: under the functor given to Install and,
	/// through the constructor, under RFormDeclaration.
	/// </summary>
	[System.Serializable]
	public class SegmentPatternForm:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Makes a new instance and binds it to functor in env, returning whatever defineVariable
		/// returns; the constructor has already registered the same instance under
		/// RFormDeclaration.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Install(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new SegmentPatternForm(env, globals));
		}
		
		/// <summary>
		/// Runs against an environment and adds the ResTo method only while that environment
		/// reports itself uninitialized, so repeated runs on an initialized environment do not
		/// redefine it.
		/// </summary>
		public override void  execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				// The ResTo method is a ListClosure built with label 0 over the same env and
				// globals.
				env.defineMethod(FormSymbols.ResTo, new ListClosure(0, env, globals));
			}
		}
		
		/// <summary>
		/// Entry point of the match chain. An empty expression fails at once, and so does a list of
		/// fewer than three elements, because each of the three fixed-element steps returns
		/// theEmptyStream on nil.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matching starts from an empty frame, so the only bindings in a result come from the
			// four segment steps.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// Label 6 resumes in MatchTailElements with exp.cdr, env and globals kept in
				// state; each frame produced by MatchHead becomes that call's cframe.
				return MatchHead(exp.car, frame, env, globals).flatmap(
					new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
					this, 
					6, 
					new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Second fixed element: matches exp.car as the ComponentsKey form and, through label 5,
		/// continues with the remaining list in MatchSecondElements. Nil means the list ran out too
		/// early, so it fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchFunctorArgs(exp.car, cframe, env, globals).flatmap(
					new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
					this, 
					5, 
					new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Third fixed element: matches exp.car as the EventsKey form, then through label 4 passes
		/// the rest of the list to MatchFirstElements. Nil means the list ran out too early, so it
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchAfterFunctor(exp.car, cframe, env, globals).flatmap(
					new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
					this, 
					4, 
					new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Everything after the third element forms one segment. The same list is passed as both
		/// the current position and the segment start, so the segment begins at the first remaining
		/// item. An empty tail is accepted here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentItems(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Walks exp item by item and accepts it only if every item from the current position to
		/// the end is a module declaration. The segment starting at iseg is bound under FormClass.
		/// For example, with two remaining items that both pass TestSegmentType, the loop runs
		/// twice, exp reaches nil and FinishMatch returns the frame. If the second item fails,
		/// FinishMatch gets a non-nil exp and the whole match yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable;
			// frame is the one handed to each item test and is replaced by each test's singleton
			// result; the value returned at the end is cframe instead.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			// The atom starts as the span from iseg to the current position. setEnd below moves
			// its end forward each time an item is accepted.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The FormClass binding is added before any item is tested, so even an empty segment
			// leaves a binding in the returned frame.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.FormClass, segmentAtom));
			while (!((object) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// An item is rejected only when the test returns the shared theEmptyStream
				// instance, because the comparison is by reference.
				if (!((object) (flowable = TestSegmentType(exp.car, frame, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// Advance past the accepted item before recording the end, so setEnd marks the
					// position just after it.
					exp = exp.cdr;
					// A singleton result is handled inline without building a continuation, and
					// the loop goes on with its head as the frame.
					if (flowable.isSingletonStream())
					{
						frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowable.getHead();
						segmentAtom.setEnd(exp);
					}
					else
					{
						// A result with several or lazy frames is resumed through label 3: for
						// each frame, MatchSegmentItems runs again on the remaining items with the
						// same segment start iseg.
						return flowable.flatmap(
							new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
							this, 
							3, 
							new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					// A rejected item leaves exp non-nil, so this call always yields
					// theEmptyStream.
					return FinishMatch(exp, cframe, env, globals);
				}
			}
			// Reached only after every item has been accepted, so exp is nil here and the frame
			// with the segment binding is returned.
			return FinishMatch(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Acts as the per-item test for the FormClass segment: the incoming frame is returned
		/// unchanged, as a one-frame stream, when the item is of type RModuleDeclaration, and
		/// theEmptyStream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestSegmentType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(FormSymbols.RModuleDeclaration, exp, env, globals))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		
		/// <summary>
		/// Succeeds only when the segment has used up the whole list. Any leftover items mean the
		/// match fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The helper must accept exp for EventsKey. If it does, it returns the element as a
		/// Compound, and its cdr, the items after the head, must all be event declarations. If it
		/// returns null, the match fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, FormSymbols.EventsKey)) == null))
			{
				return MatchCdrItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts the Events segment at the first argument, in the same way MatchFirstElements
		/// starts the FormClass segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCdrItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchCdrSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same loop as MatchSegmentItems, but each item must pass TestCdrSegmentType, the span is
		/// bound under Events, and the re-entry label is 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCdrSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The Events binding is added before the loop, so an EventsKey element with no
			// arguments still binds an empty segment.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Events, segmentAtom));
			while (!((object) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if (!((object) (flowable = TestCdrSegmentType(exp.car, frame, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (flowable.isSingletonStream())
					{
						frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowable.getHead();
						segmentAtom.setEnd(exp);
					}
					else
					{
						// For a result with more than one frame, label 2 resumes this method for
						// each frame, with the remaining items and the original segment start.
						return flowable.flatmap(
							new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
							this, 
							2, 
							new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					// An argument that is not an event declaration leaves exp non-nil, so
					// FinishCdrMatch fails.
					return FinishCdrMatch(exp, cframe, env, globals);
				}
			}
			return FinishCdrMatch(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Per-item test for the Events segment: returns the frame when the item is of type
		/// REventDeclaration, otherwise theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestCdrSegmentType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(FormSymbols.REventDeclaration, exp, env, globals))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		
		/// <summary>
		/// Accepts only when every argument of the EventsKey element was consumed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishCdrMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The second element must be accepted by the helper for ComponentsKey. Its arguments after
		/// the head then go to MatchSingleArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, FormSymbols.ComponentsKey)) == null))
			{
				return MatchSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly one argument: a nil list, or one with a second item, yields
		/// theEmptyStream. For example, two arguments fail here before either is inspected.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((!((object) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((object) exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchArgument(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The one ComponentsKey argument must itself be accepted by the helper for FieldsKey, and
		/// its own arguments then form the Fields segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, FormSymbols.FieldsKey)) == null))
			{
				return MatchArgumentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts the Fields segment at the first argument of the FieldsKey element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchArgumentSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same loop as MatchSegmentItems, but each item must be a field declaration, the span is
		/// bound under Fields, and the re-entry label is 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// Bound before the loop, so a FieldsKey element with no arguments still yields a frame
			// with an empty Fields segment.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Fields, segmentAtom));
			while (!((object) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if (!((object) (flowable = TestArgumentType(exp.car, frame, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (flowable.isSingletonStream())
					{
						frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowable.getHead();
						segmentAtom.setEnd(exp);
					}
					else
					{
						// For a result with more than one frame, label 1 resumes this method on
						// the remaining items, keeping iseg as the segment start.
						return flowable.flatmap(
							new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
							this, 
							1, 
							new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					// An item that is not a field declaration leaves exp non-nil, so the match
					// fails.
					return FinishArgumentMatch(exp, cframe, env, globals);
				}
			}
			return FinishArgumentMatch(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Per-item test for the Fields segment: passes the frame through when the item is of type
		/// RFieldDeclaration, otherwise returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestArgumentType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(FormSymbols.RFieldDeclaration, exp, env, globals))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		
		/// <summary>
		/// Succeeds only when the whole FieldsKey argument list was consumed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishArgumentMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// First fixed element: it must be accepted by the helper for PropertiesKey. Its arguments
		/// after the head form the Props segment; anything else yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, FormSymbols.PropertiesKey)) == null))
			{
				return MatchHeadTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts the Props segment at the first argument of the PropertiesKey element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchHeadSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same loop as MatchSegmentItems, but each item must be a property declaration, the span
		/// is bound under Props, and the re-entry label is 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// Bound before the loop, so a PropertiesKey element with no arguments still binds an
			// empty Props segment.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Props, segmentAtom));
			while (!((object) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if (!((object) (flowable = TestHeadType(exp.car, frame, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (flowable.isSingletonStream())
					{
						frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowable.getHead();
						segmentAtom.setEnd(exp);
					}
					else
					{
						// For a result with more than one frame, label 0 resumes this method for
						// each frame, with the remaining items and the same segment start.
						return flowable.flatmap(
							new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
							this, 
							0, 
							new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					// An item that is not a property declaration leaves exp non-nil, so
					// FinishHeadMatch fails.
					return FinishHeadMatch(exp, cframe, env, globals);
				}
			}
			return FinishHeadMatch(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Per-item test for the Props segment: passes the frame through when the item is of type
		/// RPropDeclaration, otherwise returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestHeadType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(FormSymbols.RPropDeclaration, exp, env, globals))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		
		/// <summary>
		/// Succeeds only when every PropertiesKey argument was consumed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishHeadMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Resumes a step of the match when a GenericInternalFunction built with this instance is
		/// applied. label picks the method, state holds the arguments captured when the
		/// continuation was built, and arg is the frame from the previous step.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
			// Labels 6, 5 and 4 carry state {rest, env, globals}; labels 3 to 0 carry {exp, iseg,
			// env, globals}. The casts below rely on these exact layouts.
			switch (label)
			{
				
				// Label 6 follows MatchHead and moves on to the second fixed element.
				case 6: 
				{
					flowable = MatchTailElements((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				// Label 5 follows the ComponentsKey element and moves on to the third fixed
				// element.
				case 5: 
				{
					flowable = MatchSecondElements((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				// Label 4 follows the EventsKey element and starts the trailing FormClass segment.
				case 4: 
				{
					flowable = MatchFirstElements((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				// Labels 3 to 0 resume a segment loop partway through, with state[1] keeping the
				// original segment start.
				case 3: 
				{
					flowable = MatchSegmentItems((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				
				case 2: 
				{
					flowable = MatchCdrSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				
				case 1: 
				{
					flowable = MatchArgumentSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				
				case 0: 
				{
					flowable = MatchHeadSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				
			}
			// A label outside 0 to 6 matches no case and returns null.
			return flowable;
		}
		
		/// <summary>
		/// The base type is built with FormKey. The instance keeps the environment and globals it
		/// was created in and sets its type to RFormDeclaration.
		/// </summary>
		public SegmentPatternForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(FormSymbols.FormKey)
		{
			env = e;
			globals = g;
			type = FormSymbols.RFormDeclaration;
			// Binding the instance under RFormDeclaration happens as soon as it is created, so
			// Install's defineVariable adds a second name for the same object.
			e.defineVariable(FormSymbols.RFormDeclaration, this);
		}
	}
}
