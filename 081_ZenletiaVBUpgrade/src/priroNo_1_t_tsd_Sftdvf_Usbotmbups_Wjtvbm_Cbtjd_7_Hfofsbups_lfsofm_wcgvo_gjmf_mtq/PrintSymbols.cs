/*
 * Defines a matching property registered under the p-semicolon symbol, and a class of static
 * symbol atoms that it and other code read. Matching starts in smatch with the empty PairFrame and
 * tries the &semi-colon form first. That result is interleaved with a deferred second attempt
 * against the :semi-colon form, which GenericPromise runs back through call with label 0. Each
 * attempt succeeds with the unchanged starting frame when the checked expression's cdr is
 * Compound.nil, and fails with the empty stream otherwise. The PrintSymbols fields are filled from
 * SymbolTable by static initializers before the class's first use.
 */
using System;
using System.Xml.Serialization;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams; 
 
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_wcgvo_gjmf_mtq
{
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

	/// <summary>
	/// Matcher that accepts either of two marker forms with nothing after them, producing a stream
	/// of frames where each frame is one successful match and the empty stream means no match.
	/// </summary>
	[Serializable]
	public class PrintSemicolonProperty : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		/// <summary>
		/// Continuation entry point for deferred work. Label 0 unpacks the state array in the order
		/// EvaluateSequence packs it (expression, frame, environment, globals) and runs the second
		/// alternative. Any other label leaves ret null.
		/// </summary>
		public  override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch(label)
			{
				case 0:
					ret = EvaluateExpressions((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
			}
			return ret;
		}
		/// <summary>
		/// Combines the two alternatives: the &amp;semi-colon branch is evaluated now and the
		/// :semi-colon branch is wrapped in a promise, so both contribute results to one stream
		/// through interleave.
		/// </summary>
		public Flowable EvaluateSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The frame is captured before the first branch runs so the deferred branch starts
			// from the same bindings, not from anything the first branch produced.
			Frame selectClausesframe = cframe;
			Flowable selectClausessuccess = null;
			selectClausessuccess = EvaluateFirstOperand(exp, cframe, env, globals);
			Flowable selectClausesresult = selectClausessuccess;
			// The state array order here must match the casts in call case 0. Reordering either
			// side would make those casts fail.
			return selectClausesresult.interleave(new GenericPromise(this, 0,  new object[] {exp, selectClausesframe, env, globals} ));
		}
		/// <summary>
		/// Second alternative, reached only through call with label 0. It delegates to the
		/// :semi-colon check.
		/// </summary>
		public Flowable EvaluateExpressions(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateSemicolonTail(exp, cframe, env, globals);
		}
		public Flowable EvaluateSemicolonTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The checker's result replaces exp. A null result means the expression does not pass
			// the check for the :semi-colon symbol. A non-null result is treated as a Compound
			// whose cdr holds the rest of the expression.
			if ((exp= WfeHelper.wfeFunctorCheckExpression(exp, PrintSymbols.SemiColonMarker))!=null)
			{
				return FinishSemicolonList(((Compound) exp).cdr, cframe, env, globals );
			}
			else
			{
				// A failed head check produces no frames rather than null, so interleave still
				// receives a valid stream.
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only when nothing follows the marker. For example, a cdr of Compound.nil yields
		/// the incoming frame as the single result. A cdr holding one element yields the empty
		/// stream.
		/// </summary>
		public Flowable FinishSemicolonList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil))
			{
				// The frame itself stands for a one-element result stream. No bindings are added,
				// so a successful match returns exactly the frame smatch started with.
				return (Flowable) cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same rule as FinishSemicolonList, applied to the &amp;semi-colon branch: a nil remainder
		/// gives the frame and anything else gives no result.
		/// </summary>
		public Flowable FinishOperandList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil))
			{
				return (Flowable) cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First alternative, evaluated eagerly by EvaluateSequence. It checks the expression
		/// against the &amp;semi-colon symbol.
		/// </summary>
		public Flowable EvaluateFirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same pattern as the :semi-colon check. A null result means failure, and otherwise
			// the cdr goes on to the nil test.
			if ((exp= WfeHelper.wfeFunctorCheckExpression(exp, PrintSymbols.SemiColonAmpersand))!=null)
			{
				return FinishOperandList(((Compound) exp).cdr, cframe, env, globals );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Constructing the property also registers it: the instance is bound to the p-semicolon
		/// symbol in the given environment, so creating it has a side effect on that environment.
		/// </summary>
		public PrintSemicolonProperty(Environment e, Globals g)
		{
			env = e;
			globals = g;
			// The type field and the binding name use the same symbol, so the property is
			// identified and looked up by p-semicolon.
			type=PrintSymbols.PrintSemicolonKeyword;
			env.defineVariable(PrintSymbols.PrintSemicolonKeyword, this);
		}
		/// <summary>
		/// Matching always begins from an empty frame. The env parameter shadows the field set in
		/// the constructor, so matching runs in the caller's environment. For example, an
		/// expression rejected by both checks yields the empty stream from the first branch and
		/// from the deferred branch, so the interleaved result holds no frames.
		/// </summary>
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable res = null;
			Frame cframe= PairFrame.nil;
			res = EvaluateSequence(exp, cframe, env, globals);
			return res;
		}
	}
	
	/// <summary>
	/// Holds symbol atoms as public static fields. Each is obtained from SymbolTable.getSymbol by
	/// its printed name when the class is initialised. Instances carry no state of their own.
	/// </summary>
	[Serializable]
	public class PrintSymbols
	{
		public PrintSymbols() { }
		public static SymbolAtom DeffIdentationFlag = SymbolTable.getSymbol("*deff-identation*");
		public static SymbolAtom EvalDepthFirstKeyword = SymbolTable.getSymbol("eval-depth-first");
		public static SymbolAtom ResultKeyword = SymbolTable.getSymbol("result");
		public static SymbolAtom EvalKeyword = SymbolTable.getSymbol("eval");
		public static SymbolAtom XKeyword = SymbolTable.getSymbol("x");
		public static SymbolAtom MapSegmentKeyword = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom RestKeyword = SymbolTable.getSymbol("rest");
		public static SymbolAtom NewRestKeyword = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom FunctorKeyword = SymbolTable.getSymbol("functor");
		public static SymbolAtom OriginalStructureKeyword = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom CallXOperatorKeyword = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom SegmentKeyword = SymbolTable.getSymbol("segment");
		public static SymbolAtom VbEofConverter = SymbolTable.getSymbol(":vb+eof->");
		public static SymbolAtom CallMarker = SymbolTable.getSymbol("%call");
		public static SymbolAtom IdMarker = SymbolTable.getSymbol("%id");
		public static SymbolAtom ParamMarker = SymbolTable.getSymbol("%param");
		public static SymbolAtom ResConverter = SymbolTable.getSymbol("res->");
		public static SymbolAtom HandleKeyword = SymbolTable.getSymbol("handle");
		public static SymbolAtom VbExistConverter = SymbolTable.getSymbol(":vb+exist->");
		public static SymbolAtom FilenameKeyword = SymbolTable.getSymbol("filename");
		public static SymbolAtom VbFileLenConverter = SymbolTable.getSymbol(":vb+filelen->");
		public static SymbolAtom VbModeSeqInputConverter = SymbolTable.getSymbol(":vb+mode-seq-in->");
		public static SymbolAtom DotMarker = SymbolTable.getSymbol("%dot");
		public static SymbolAtom VbModeSeqOutputConverter = SymbolTable.getSymbol(":vb+mode-seq-out->");
		public static SymbolAtom VbModeSeqAppendConverter = SymbolTable.getSymbol(":vb+mode-seq-app->");
		public static SymbolAtom VbModeBinaryConverter = SymbolTable.getSymbol(":vb+mode-binary->");
		public static SymbolAtom VbModeRandomConverter = SymbolTable.getSymbol(":vb+mode-random->");
		public static SymbolAtom VbAccessReadWriteConverter = SymbolTable.getSymbol(":vb+access-read-write->");
		public static SymbolAtom VbAccessReadConverter = SymbolTable.getSymbol(":vb+access-read->");
		public static SymbolAtom VbAccessWriteConverter = SymbolTable.getSymbol(":vb+access-write->");
		public static SymbolAtom VbLockSharedConverter = SymbolTable.getSymbol(":vb+lock-shared->");
		public static SymbolAtom VbLockReadWriteConverter = SymbolTable.getSymbol(":vb+lock-read-write->");
		public static SymbolAtom VbLockReadConverter = SymbolTable.getSymbol(":vb+lock-read->");
		public static SymbolAtom VbLockWriteConverter = SymbolTable.getSymbol(":vb+lock-write->");
		public static SymbolAtom VbOpenConverter = SymbolTable.getSymbol(":vb+open->");
		public static SymbolAtom GetArgsKeyword = SymbolTable.getSymbol("get-args");
		public static SymbolAtom ArgKeyword = SymbolTable.getSymbol("arg");
		public static SymbolAtom NothingConverter = SymbolTable.getSymbol(":nothing");
		public static SymbolAtom TypeCaretKeyword = SymbolTable.getSymbol("^t");
		public static SymbolAtom ArgsResultKeyword = SymbolTable.getSymbol("args-result");
		public static SymbolAtom FileModifiersKeyword = SymbolTable.getSymbol("file-modifiers");
		public static SymbolAtom FuncNameKeyword = SymbolTable.getSymbol("func-name");
		public static SymbolAtom CutUnsecureNamespaceKeyword = SymbolTable.getSymbol("cut-unsecure-namespace");
		public static SymbolAtom FirstKeyword = SymbolTable.getSymbol("first");
		public static SymbolAtom SegmentFirstKeyword = SymbolTable.getSymbol("segment-first");
		public static SymbolAtom SecondKeyword = SymbolTable.getSymbol("second");
		public static SymbolAtom SegmentRefKeyword = SymbolTable.getSymbol("segment-ref");
		public static SymbolAtom ThirdKeyword = SymbolTable.getSymbol("third");
		public static SymbolAtom EqualPredicate = SymbolTable.getSymbol("equal?");
		public static SymbolAtom EqualsSymbol = SymbolTable.getSymbol("=");
		public static SymbolAtom SegmentLengthKeyword = SymbolTable.getSymbol("segment-length");
		public static SymbolAtom GenerateCsharpFlag = SymbolTable.getSymbol("*generate-csharp*");
		public static SymbolAtom PathnameKeyword = SymbolTable.getSymbol("pathname");
		public static SymbolAtom ModeKeyword = SymbolTable.getSymbol("mode");
		public static SymbolAtom VbCloseConverter = SymbolTable.getSymbol(":vb+close->");
		public static SymbolAtom GetParmKeyword = SymbolTable.getSymbol("get-parm");
		public static SymbolAtom ConsSegmentKeyword = SymbolTable.getSymbol("cons-segment");
		public static SymbolAtom HandleShortKeyword = SymbolTable.getSymbol("hnd");
		public static SymbolAtom VbGetConverter = SymbolTable.getSymbol(":vb+get->");
		public static SymbolAtom BufferKeyword = SymbolTable.getSymbol("buffer");
		public static SymbolAtom RecNumberKeyword = SymbolTable.getSymbol("recnumber");
		public static SymbolAtom DynamicArrayKeyword = SymbolTable.getSymbol("dynamic-array");
		public static SymbolAtom DynamicArrayPredicate = SymbolTable.getSymbol("dynamic-array?");
		public static SymbolAtom FixedLengthStrKeyword = SymbolTable.getSymbol("fixed-length-str");
		public static SymbolAtom FixedLengthStrPredicate = SymbolTable.getSymbol("fixed-length-str?");
		public static SymbolAtom VbGetByteConverter = SymbolTable.getSymbol(":vb+get-byte->");
		public static SymbolAtom AssignMarker = SymbolTable.getSymbol("%=");
		public static SymbolAtom VbSeekConverter = SymbolTable.getSymbol(":vb+seek->");
		public static SymbolAtom PositionKeyword = SymbolTable.getSymbol("position");
		public static SymbolAtom VbPutConverter = SymbolTable.getSymbol(":vb+put->");
		public static SymbolAtom GetDefaultValueKeyword = SymbolTable.getSymbol("get-default-value");
		public static SymbolAtom LongAmpersand = SymbolTable.getSymbol("&long");
		public static SymbolAtom EmptySegmentPredicate = SymbolTable.getSymbol("empty-segment?");
		public static SymbolAtom OutputBufferKeyword = SymbolTable.getSymbol("output-buffer");
		public static SymbolAtom VbKillConverter = SymbolTable.getSymbol(":vb+kill->");
		public static SymbolAtom VbLineInputConverter = SymbolTable.getSymbol(":vb+line-inp->");
		/// <summary>
		/// SemiColonAmpersand and SemiColonMarker are the two heads PrintSemicolonProperty checks:
		/// the first in EvaluateFirstOperand, the second in the deferred EvaluateSemicolonTail.
		/// </summary>
		public static SymbolAtom SemiColonAmpersand = SymbolTable.getSymbol("&semi-colon");
		public static SymbolAtom SemiColonMarker = SymbolTable.getSymbol(":semi-colon");
		public static SymbolAtom CommaAmpersand = SymbolTable.getSymbol("&comma");
		public static SymbolAtom CommaMarker = SymbolTable.getSymbol(":comma");
		/// <summary>
		/// Used by PrintSemicolonProperty both as its type and as the name it binds itself to in
		/// the environment.
		/// </summary>
		public static SymbolAtom PrintSemicolonKeyword = SymbolTable.getSymbol("p-semicolon");
		/// <summary>
		/// The comma symbols mirror the semicolon ones but are not read by any matcher shown here.
		/// </summary>
		public static SymbolAtom PrintCommaKeyword = SymbolTable.getSymbol("p-comma");
		public static SymbolAtom ProcessPrintExpsKeyword = SymbolTable.getSymbol("process-print-exps");
		public static SymbolAtom ConcatConverter = SymbolTable.getSymbol(":concat");
		public static SymbolAtom YKeyword = SymbolTable.getSymbol("y");
		public static SymbolAtom ConcatAmpersand = SymbolTable.getSymbol("&concat");
		public static SymbolAtom ScolonKeyword = SymbolTable.getSymbol("scolon");
		public static SymbolAtom PrintPunctuationKeyword = SymbolTable.getSymbol("p-print-punctuation");
		public static SymbolAtom CommaConverter = SymbolTable.getSymbol(":comma->");
		public static SymbolAtom SemiColonConverter = SymbolTable.getSymbol(":semi-colon->");
		public static SymbolAtom VbWriteConverter = SymbolTable.getSymbol(":vb+write->");
		public static SymbolAtom ItemsKeyword = SymbolTable.getSymbol("items");
		public static SymbolAtom VbWriteLineConverter = SymbolTable.getSymbol(":vb+writeline->");
		public static SymbolAtom VbPrintConverter = SymbolTable.getSymbol(":vb+print->");
		public static SymbolAtom VbPrintLineConverter = SymbolTable.getSymbol(":vb+printline->");
		public static SymbolAtom VbInputConverter = SymbolTable.getSymbol(":vb+input->");
		public static SymbolAtom SeqMarker = SymbolTable.getSymbol("%seq");
		public static SymbolAtom VbWidthConverter = SymbolTable.getSymbol(":vb+width->");
		public static SymbolAtom VbLockConverter = SymbolTable.getSymbol(":vb+lock->");
		public static SymbolAtom Item1Keyword = SymbolTable.getSymbol("item1");
		public static SymbolAtom Item2Keyword = SymbolTable.getSymbol("item2");
		public static SymbolAtom ItemKeyword = SymbolTable.getSymbol("item");
		public static SymbolAtom VbUnlockConverter = SymbolTable.getSymbol(":vb+unlock->");
		public static SymbolAtom NumberPredicate = SymbolTable.getSymbol("number?");
		public static SymbolAtom VbNameConverter = SymbolTable.getSymbol(":vb+name->");
		public static SymbolAtom OldPathKeyword = SymbolTable.getSymbol("oldpath");
		public static SymbolAtom NewPathKeyword = SymbolTable.getSymbol("newpath");
		public static SymbolAtom VbPointConverter = SymbolTable.getSymbol(":vb+point->");
		public static SymbolAtom NewMarker = SymbolTable.getSymbol("%new");
		public static SymbolAtom UserTypeMarker = SymbolTable.getSymbol("%user-type");
		public static SymbolAtom Vb6PointConverter = SymbolTable.getSymbol(":vb6+point->");
		public static SymbolAtom PointMarker = SymbolTable.getSymbol("%point");
		public static SymbolAtom VbCircleConverter = SymbolTable.getSymbol(":vb+circle->");
		public static SymbolAtom PointKeyword = SymbolTable.getSymbol("point");
		public static SymbolAtom RadioKeyword = SymbolTable.getSymbol("radio");
		public static SymbolAtom OthersKeyword = SymbolTable.getSymbol("others");
		/// <summary>
		/// The to-gs and point-gs symbols come in converter and marker pairs, named with a leading
		/// colon and a trailing arrow for converters and a leading percent sign for markers,
		/// following the same pattern as the other pairs in this class.
		/// </summary>
		public static SymbolAtom ToGsConverter = SymbolTable.getSymbol(":to-gs->");
		public static SymbolAtom ToGsMarker = SymbolTable.getSymbol("%to-gs");
		public static SymbolAtom PointGsConverter = SymbolTable.getSymbol(":point-gs->");
		public static SymbolAtom PointGsMarker = SymbolTable.getSymbol("%point-gs");
	} 
} 
