/*
 * Builds declaration-level s-expressions for generated code by applying directive functions looked
 * up in the environment. DefineMainMethod assembles a static Main method, binds it in the
 * environment, then returns its expression-bodied form. ComposeDeclarations matches the component
 * declarations against a Decls, Comments, Blanks, first method or property, rest layout, and
 * otherwise binds the whole list as Code. Each matcher adds a segment binding to a Frame and hands
 * the remaining list to the next stage, returning a stream of frames in which the empty stream
 * means no match. Several constant argument lists are built on first use and then reused from
 * static SexpressionConstants holders.
 */
using System;
using Zenletia.VBUpgrade;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime;
namespace Zenletia.VBUpgrade.PatternMatching4{

	public partial class ClauseClosure : ClosureAtom
	{
		/// <summary>
		/// Applies MethodDirective to the argument list (attributes, name, return type, parameters,
		/// body, modifier).
		/// </summary>
		public Flowable DefineMainMethod(Environment env, Globals globals)
		{
			SymbolAtom mainMethod = SymbolCatalog.MainMethod;
			Flowable df_00 = env.lookupVariable(SymbolCatalog.MethodDirective);
			Flowable df_01 = env.lookupVariable(SymbolCatalog.AttributeListDirective);
			Flowable df_02 = env.lookupVariable(SymbolCatalog.AttributeDirective);
			Flowable df_03 = env.lookupVariable(SymbolCatalog.IdDirective);
			Compound df_04;
			// The list is created on the first call and stored in CompoundHolder48, and later
			// calls reuse that same instance, so any change to it would be seen by every later
			// call.
			if (SexpressionConstants.CompoundHolder48 != null)
			{
				df_04 = SexpressionConstants.CompoundHolder48;
			}
			else
			{
				df_04 = new Compound(SexpressionConstants.StaThreadAttributeName, Compound.nil);
				SexpressionConstants.CompoundHolder48 = df_04;
			}
			// Nests from the inside out: Id wraps the attribute-name list, Attribute wraps a
			// one-element list of that, and AttributeList wraps a one-element list of the
			// attribute.
			Flowable df_05 = df_01.apply(df_02.apply(df_03.apply(df_04, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
			StringAtom df_06 = SexpressionConstants.MainName;
			Flowable df_07 = env.lookupVariable(SymbolCatalog.VoidDirective).apply(Compound.nil, null, globals);
			Flowable df_08 = env.lookupVariable(SymbolCatalog.ArgsDirective).apply(Compound.nil, null, globals);
			Flowable df_09 = env.lookupVariable(SymbolCatalog.SeqDirective);
			// Invokes GenerateClientCode through the_sexecuting on the ActivexComponentsManager
			// value with no arguments, and passes the result as ResArrow's single argument.
			Flowable df_10 = env.lookupVariable(SymbolCatalog.ResArrowName).apply(MUtils.the_sexecuting(SymbolCatalog.GenerateClientCode, env.lookupVariable(SymbolCatalog.ActivexComponentsManager)).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals);
			Flowable df_11 = env.lookupVariable(SymbolCatalog.CallDirective);
			Flowable df_12 = env.lookupVariable(SymbolCatalog.IdDirective);
			Flowable df_13 = env.lookupVariable(SymbolCatalog.CutUnsecureNamespace);
			Compound df_14;
			if (SexpressionConstants.CompoundHolder47 != null)
			{
				df_14 = SexpressionConstants.CompoundHolder47;
			}
			else
			{
				// Two-element argument list (FALSE, ApplicationRunName) for CutUnsecureNamespace,
				// cached in CompoundHolder47.
				df_14 = new Compound(Globals.FALSE, new Compound(SexpressionConstants.ApplicationRunName, Compound.nil));
				SexpressionConstants.CompoundHolder47 = df_14;
			}
			Flowable df_15 = df_12.apply(df_13.apply(df_14, null, globals).crossCons(Compound.nil), null, globals);
			Flowable df_16 = env.lookupVariable(SymbolCatalog.ParamDirective);
			Flowable df_17;
			// Only a head equal to Globals.FALSE counts as the feature being off; any other head
			// takes this branch.
			if (MUtils.the_sexecuting(SymbolCatalog.IsFeatureOnQuery, env.lookupVariable(SymbolCatalog.SwitchableFeatureManager)).apply(env.lookupVariable(SymbolCatalog.SwFeatureLoadToMethod).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				Flowable df_18 = env.lookupVariable(SymbolCatalog.CallDirective);
				Flowable df_19 = env.lookupVariable(SymbolCatalog.IdDirective);
				Compound df_20;
				if (SexpressionConstants.CompoundHolder46 != null)
				{
					df_20 = SexpressionConstants.CompoundHolder46;
				}
				else
				{
					df_20 = new Compound(SexpressionConstants.CreateInstanceName, Compound.nil);
					SexpressionConstants.CompoundHolder46 = df_20;
				}
				// Feature on: the result is Call(Id(CreateInstanceName), Param()).
				df_17 = df_18.apply(df_19.apply(df_20, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamDirective).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				// Feature off: the result is New(UserType(Name), Param()), where Name is read from
				// the environment.
				df_17 = env.lookupVariable(SymbolCatalog.NewDirective).apply(env.lookupVariable(SymbolCatalog.UserTypeDirective).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamDirective).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
			}
			// The body is Seq over the elements of df_10, followed by one Call of the run target
			// with Param(df_17). forceAllSolutions evaluates the whole definition so that
			// MainMethod is bound before the next line reads it.
			env.defineVariable(mainMethod, df_00.apply(df_05.crossCons(df_06.crossCons(df_07.crossCons(df_08.crossCons(df_09.apply(df_10.crossAppend(df_11.apply(df_15.crossCons(df_16.apply(df_17.crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.StaticDirective).apply(Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals)).forceAllSolutions();
			// Reads MainMethod back from the environment and returns its expression-bodied
			// conversion.
			return env.lookupVariable(SymbolCatalog.ConvertToExpressionBodiedMember).apply(env.lookupVariable(SymbolCatalog.MainMethod).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// A symbolic argument throws. FALSE is replaced by the IsMigratingUsercontrol stream,
		/// flatmapped through a continuation that captures env and globals. Any other constant is
		/// returned unchanged.
		/// </summary>
		public Flowable ReduceUsercontrolCondition(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				Flowable n00 = env.lookupVariable(SymbolCatalog.IsMigratingUsercontrol);
				ClauseClosure arg0 = this;
				int meth0 = 18;
				object[] inArgs0 = new object[]{env, globals};
				return n00.flatmap(new GenericInternalFunction(arg0, meth0, inArgs0));
			}
			
			return arg;
		}
		public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals)
		{
			// Same symbolic check as ReduceUsercontrolCondition. Here FALSE and every other
			// constant both come back as the value itself.
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			
			return arg;
		}
		public Flowable ComposeDeclarations(Environment env, Globals globals)
		{
			// Only the head of the DeclarationsFromComponents stream is matched.
			Sexp declarations = env.lookupVariable(SymbolCatalog.DeclarationsFromComponents).getHead();
			Flowable match;
			if ((match = MatchDeclarationsSegment(declarations, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first solution frame is adjoined, so any further solutions in the match
				// stream are ignored.
				env = env.adjoin((Frame) match.getHead());
				Flowable segment = env.lookupVariable(SymbolCatalog.Segment);
				Flowable decls = env.lookupVariable(SymbolCatalog.Decls);
				Flowable formConstructor = env.lookupVariable(SymbolCatalog.AddFormConstructor).apply(Compound.nil, null, globals);
				Flowable mappingSupport = env.lookupVariable(SymbolCatalog.ConvertToExpressionBodiedMember).apply(env.lookupVariable(SymbolCatalog.GenerateExtensionMethodsMappingSupportMethod).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals);
				Flowable blankLine = env.lookupVariable(SymbolCatalog.BlankLineDirective);
				Compound blankLineCount;
				if (SexpressionConstants.CompoundHolder49 != null)
				{
					blankLineCount = SexpressionConstants.CompoundHolder49;
				}
				else
				{
					// The ValueTwo argument list for BlankLineDirective, cached in
					// CompoundHolder49.
					blankLineCount = new Compound(SexpressionConstants.ValueTwo, Compound.nil);
					SexpressionConstants.CompoundHolder49 = blankLineCount;
				}
				// Output order is Decls, constructor items, mapping support, one blank line,
				// Comments, Blanks, the first method or property, then the rest. For example,
				// Decls=(x), Comments=(c), Blanks=(), FirstMethodProp=m and RestMethodsProps=(n)
				// give Segment(x, constructor items, mapping, blank line, c, m, n).
				return segment.apply(decls.crossAppend(formConstructor.crossAppend(mappingSupport.crossAppend(blankLine.apply(blankLineCount, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Comments).crossAppend(env.lookupVariable(SymbolCatalog.Blanks).crossAppend(env.lookupVariable(SymbolCatalog.FirstMethodProp).crossCons(env.lookupVariable(SymbolCatalog.RestMethodsProps).crossAppend(Compound.nil)))))))), null, globals);
			}
			// BindCode accepts any input and binds Code to the entire declarations value.
			if ((match = BindCode(declarations, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				// If MoveconstructorOnForm has a FALSE head, an empty Segment() takes the
				// constructor's place; otherwise the output of AddFormConstructor() is spliced in.
				// The mapping support and then Code follow.
				return env.lookupVariable(SymbolCatalog.Segment).apply((env.lookupVariable(SymbolCatalog.MoveconstructorOnForm).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals) : env.lookupVariable(SymbolCatalog.AddFormConstructor).apply(Compound.nil, null, globals)).crossAppend(env.lookupVariable(SymbolCatalog.ConvertToExpressionBodiedMember).apply(env.lookupVariable(SymbolCatalog.GenerateExtensionMethodsMappingSupportMethod).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossAppend(env.lookupVariable(SymbolCatalog.Code).crossAppend(Compound.nil))), null, globals);
			}
			
			throw new OutOfTheLanguageException(SexpressionConstants.MatchCaseKey);
		}
		/// <summary>
		/// Catch-all pattern that returns the extended frame itself as the single result.
		/// </summary>
		public Flowable BindCode(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Code, expr));
			return cframe;
		}
		public Flowable MatchDeclarationsSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a SegmentAtom enters the layout match, and its inner list is what gets matched.
			// Any other value yields the empty stream.
			if (exp is SegmentAtom)
			{
				return MatchDecls(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		public Flowable MatchDecls(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchDeclsFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Decls is tried shortest first. It starts as the empty segment iseg..exp, and each pass
		/// tries the rest of the layout from exp. On failure Decls grows by one element. For (a b
		/// c), splits are tried before a, b and c, and finally with Decls=(a b c).
		/// </summary>
		public Flowable MatchDeclsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable match;
			SegmentAtom xx_segment_1 = new SegmentAtom(iseg, exp);
			// setEnd mutates this SegmentAtom in place, so the binding already in cframe sees the
			// longer Decls without being rebound.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Decls, xx_segment_1));
			while (exp != Compound.nil)
			{
				if ((match = MatchComments(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable n00 = match;
					ClauseClosure arg0 = this;
					int meth0 = 17;
					object[] inArgs0 = new object[]{exp, iseg, frame, env, globals};
					// On the first split that matches, those frames are returned interleaved with
					// a GenericPromise that captures the current position and the frame from
					// before the Decls binding. Later split points are handed to that promise
					// rather than tried here.
					return n00.interleave(new GenericPromise(arg0, meth0, inArgs0));
				}
				exp = exp.cdr;
				xx_segment_1.setEnd(exp);
			}
			// At this point Decls covers the whole list, and the remaining stages are matched
			// against nil.
			return MatchComments(exp, cframe, env, globals);
		}
		public Flowable MatchComments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchCommentsFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Comments is greedy. Elements are consumed while MatchCommentElement succeeds, and the
		/// rest goes to MatchBlanks at the first failure or at the end. No shorter Comments split
		/// is retried.
		/// </summary>
		public Flowable MatchCommentsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable match;
			Frame frame = cframe;
			SegmentAtom xx_segment_2 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Comments, xx_segment_2));
			while (exp != Compound.nil)
			{
				// Each element is matched against the frame produced by the previous element's
				// match, starting from the frame without the Comments binding.
				if ((match = MatchCommentElement(exp.car, frame, env, globals)) == KStream.theEmptyStream)
				{
					return MatchBlanks(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				// An element with several solutions hands the already-advanced position to a
				// continuation via flatmap, once per solution. A single solution just continues
				// the loop.
				if (! match.isSingletonStream())
				{
					Flowable n01 = match;
					ClauseClosure arg0 = this;
					int meth0 = 16;
					object[] inArgs0 = new object[]{exp, iseg, env, globals};
					return n01.flatmap(new GenericInternalFunction(arg0, meth0, inArgs0));
				}
				frame = (Frame) match.getHead();
				// Moves the segment end past the element that just matched, so Comments includes
				// it.
				xx_segment_2.setEnd(exp);
			}
			return MatchBlanks(exp, cframe, env, globals);
		}
		public Flowable MatchCommentElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchComment(exp, cframe, env, globals);
		}
		public Flowable MatchBlanks(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchBlanksFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Uses the same greedy scheme as MatchCommentsFrom, but binds Blanks and continues with
		/// MatchFirstMethodProp.
		/// </summary>
		public Flowable MatchBlanksFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable match;
			Frame frame = cframe;
			SegmentAtom xx_segment_3 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Blanks, xx_segment_3));
			while (exp != Compound.nil)
			{
				if ((match = MatchBlankElement(exp.car, frame, env, globals)) == KStream.theEmptyStream)
				{
					return MatchFirstMethodProp(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				if (! match.isSingletonStream())
				{
					Flowable n02 = match;
					ClauseClosure arg0 = this;
					int meth0 = 15;
					object[] inArgs0 = new object[]{exp, iseg, env, globals};
					return n02.flatmap(new GenericInternalFunction(arg0, meth0, inArgs0));
				}
				frame = (Frame) match.getHead();
				xx_segment_3.setEnd(exp);
			}
			return MatchFirstMethodProp(exp, cframe, env, globals);
		}
		public Flowable MatchBlankElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchBlank(exp, cframe, env, globals);
		}
		public Flowable MatchFirstMethodProp(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// At least one element is required. On nil this returns the empty stream, so
			// ComposeDeclarations falls back to BindCode.
			if (exp != Compound.nil)
			{
				Flowable n03 = MatchMethodProp(exp.car, cframe, env, globals);
				ClauseClosure arg0 = this;
				int meth0 = 14;
				// Each frame from matching the first element goes to a continuation that carries
				// exp.cdr for the remaining methods and properties.
				object[] inArgs0 = new object[]{exp.cdr, env, globals};
				return n03.flatmap(new GenericInternalFunction(arg0, meth0, inArgs0));
			}
			
			return KStream.theEmptyStream;
		}
		public Flowable MatchRestMethodsProps(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The RestMethodsProps segment starts at exp itself.
			return MatchRestMethodsPropsFrom(exp, exp, cframe, env, globals);
		}
	}
}
