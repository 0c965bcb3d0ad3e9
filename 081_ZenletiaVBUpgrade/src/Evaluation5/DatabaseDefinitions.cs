/*
 * Matches an expression headed by RubyObjectAmpersand whose first argument is a shape type, and
 * binds the arguments after it to ShapeProps. smatch starts with an empty PairFrame and calls
 * MatchRubyObject. Each functor check hands its argument list to an Arguments method, which checks
 * those arguments and either returns a frame or returns the empty stream for no match. A shape
 * type is either TypeAmpersand applied to ShapeName, or TypeDotKeyword applied to two IdAmpersand
 * forms, and both forms are tried from the same frame. Work left to do after a sub-match is stored
 * as a label plus a state array and runs later through call.
 */
using System;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot4_mtq.MigrationSymbols;

namespace Zenletia.VBUpgrade.Evaluation5
{
	[System.Serializable()]
	public class DatabaseDefinitions : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		/// <summary>
		/// When exp is headed by RubyObjectAmpersand, its argument list (the cdr) goes to
		/// MatchRubyObjectArguments. Any other expression gives the empty stream, which means no
		/// match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRubyObject(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-null result from the helper is cast to Compound and its cdr is taken, so this
			// code relies on a non-null result being a compound whose head is the checked functor.
			if (((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(MigrationSymbols.RubyObjectAmpersand)))!=null))
			{
				return MatchRubyObjectArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr), cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// At least one argument is required, so an empty list gives no match. The first argument
		/// must be a shape type. For each frame MatchShapeType yields, label 2 of call runs
		/// BindShapeProps on the rest of the list. Example: the arguments ((TypeAmpersand
		/// ShapeName) p1 p2) match the type, then ShapeProps is bound to a segment built from (p1
		/// p2).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRubyObjectArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The state order exp.cdr, env, globals must match how call unpacks label 2:
				// state[0], state[1] and state[2], with the frame arriving as arg.
				return MatchShapeType(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]
				{
					exp.cdr, env, globals
				}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Adds the ShapeProps binding and returns the extended frame as a single-result stream.
		/// The binding is still added when there are no arguments after the type, in which case exp
		/// is Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindShapeProps(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindShapePropsSegment(exp, exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindShapePropsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ShapeProps, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Both ways of writing a shape type start from the same incoming frame. The TypeAmpersand
		/// form is matched at once. The TypeDotKeyword form is deferred through label 1 of call,
		/// and interleave merges the results of the two. An expression that fits neither form gives
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShapeType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tmp = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeMatches = null;
			typeMatches = MatchShapeTypeAmpersand(exp, cframe, env, globals);
			// The state order exp, tmp, env, globals must match how call unpacks label 1. The
			// frame travels in state[1] because call ignores arg for this label.
			return typeMatches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[]
			{
				exp, tmp, env, globals
			}));
		}

		/// <summary>
		/// This is the target of label 1 in call, and it forwards its inputs unchanged to
		/// MatchQualifiedShapeType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQualifiedShapeTypeAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchQualifiedShapeType(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the qualified shape type headed by TypeDotKeyword and passes its argument list
		/// on. Any other head gives no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQualifiedShapeType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(MigrationSymbols.TypeDotKeyword)))!=null))
			{
				return MatchQualifiedShapeTypeArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr), cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// The namespace part comes first and the shape name second. The first argument must match
		/// MatchNamespaceId, and for each frame that yields, label 0 of call checks the rest with
		/// MatchShapeNameArgument. Example: (TypeDotKeyword (IdAmpersand VbNamespaceName)
		/// (IdAmpersand ShapeName)) matches, and the frame passes through unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQualifiedShapeTypeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchNamespaceId(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]
				{
					exp.cdr, env, globals
				}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one argument must remain. A nil list (no shape name) or a cdr that is not nil
		/// (extra arguments after the name) both give no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShapeNameArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchShapeNameId(exp.car, cframe, env, globals);
		}

		/// <summary>
		/// Uses the same IdAmpersand functor as MatchNamespaceId. The two differ only in which atom
		/// their single argument must equal.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShapeNameId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(MigrationSymbols.IdAmpersand)))!=null))
			{
				return MatchShapeNameIdArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr), cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts a list holding exactly one atom that equals SExpressionAtoms.ShapeName under
		/// equalp, and returns the frame unchanged as the only result. A missing, extra or
		/// different argument gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShapeNameIdArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(SExpressionAtoms.ShapeName)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// This is the namespace side of the qualified type: an IdAmpersand form whose argument
		/// list goes to MatchNamespaceIdArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamespaceId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(MigrationSymbols.IdAmpersand)))!=null))
			{
				return MatchNamespaceIdArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr), cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Makes the same check as MatchShapeNameIdArguments, but against VbNamespaceName. On
		/// success the frame is returned unchanged, so a successful qualified type match adds no
		/// bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamespaceIdArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(SExpressionAtoms.VbNamespaceName)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// This is the direct shape-type form: TypeAmpersand applied to a single ShapeName atom,
		/// which MatchShapeTypeAmpersandArguments checks.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShapeTypeAmpersand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(MigrationSymbols.TypeAmpersand)))!=null))
			{
				return MatchShapeTypeAmpersandArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr), cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Works like MatchShapeNameIdArguments: one argument, which must equal ShapeName, with the
		/// frame returned unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShapeTypeAmpersandArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(SExpressionAtoms.ShapeName)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Runs the deferred steps created in this class, chosen by label. Labels 2 and 0 are
		/// flatmap steps: arg carries the frame from the previous sub-match, and state holds the
		/// remaining argument list, env and globals. Label 1 is the deferred qualified-type
		/// alternative, which keeps its frame in state[1] and ignores arg. A label not in the
		/// switch returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
			case 2 :
				result = BindShapeProps((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
				break;
			case 1 :
				result = MatchQualifiedShapeTypeAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
				break;
			case 0 :
				result = MatchShapeNameArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
				break;
			}
			return result;
		}
	
		/// <summary>
		/// Stores e and g in env and globals, which are not declared in this class, and sets type
		/// to ShapeObjectDeclaration. It then defines this instance in env under that same symbol,
		/// so constructing one makes it the value of that name.
		/// </summary>
		public DatabaseDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
		{
			env = e;
			globals = g;
			type = MigrationSymbols.ShapeObjectDeclaration;
			env.defineVariable(MigrationSymbols.ShapeObjectDeclaration, this);
		}

		/// <summary>
		/// Every match starts from the empty PairFrame, so a resulting frame holds only bindings
		/// this class adds. In the code shown, the only such binding is ShapeProps.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			ret = MatchRubyObject(exp, frame, env, globals);
			return ret;
		}
	}
}
