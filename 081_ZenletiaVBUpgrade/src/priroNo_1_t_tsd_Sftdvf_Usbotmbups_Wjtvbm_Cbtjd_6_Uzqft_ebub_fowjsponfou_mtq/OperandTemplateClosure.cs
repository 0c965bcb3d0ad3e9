/*
 * Implements a closure whose behavior is chosen by an integer id. apply matches the argument list
 * against one fixed positional shape and binds the matched elements to operand keywords in a fresh
 * frame. It then evaluates a template in the closure environment extended with that frame. Each
 * template only looks up function values and applies them to argument lists built with crossCons,
 * so every keyword it names must resolve through the match frame or the environment given at
 * construction. When the shape doesn't match, the exp argument decides between the empty stream, a
 * returned symbol, or an exception.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;

namespace 
Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_ebub_fowjsponfou_mtq
{

[System.Serializable]
public class OperandTemplateClosure : ClosureAtom {
	/// <summary>
	/// Succeeds only for a list of exactly two elements, binding the first to FirstOperand and the
	/// second to SecondOperand. For example, (a b) binds a and b, while (a) or (a b c) gets the
	/// empty stream, which apply reads as no match.
	/// </summary>
	public Flowable MatchTwoOperands(Compound exp, Environment env, Globals globals)
	{
		Frame tempFrame = PairFrame.nil;
		if ((exp.Length() == 2))
		{
			tempFrame = tempFrame.addBinding(new Binding(Keywords.FirstOperand, (Flowable)exp.car));
			exp = exp.cdr;
			tempFrame = tempFrame.addBinding(new Binding(Keywords.SecondOperand, (Flowable)exp.car));
			exp = exp.cdr;
			return tempFrame;
		}
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// Applies the compose function to a six-item list: the list function over open and close
	/// values, a block, an empty list, a second block, and two separator values. The first block
	/// holds an empty list, the second operand, the first operand and two empty lists. Every
	/// application passes null as its expression argument.
	/// </summary>
	public Flowable ExpandTwoOperands(Environment env, Globals globals)
	{
		// The second block starts with the list of an open value. It then holds the second
		// operand, the concat of the cached method-name atom with the first operand, and two empty
		// lists. Last comes the wrap of the quote of the text of the prefix function applied to
		// the cached field-prefix atom and the first operand.
		return env.lookupVariable(Keywords.ComposeFunction).apply(
			env.lookupVariable(Keywords.ListFunction).apply(
				env.lookupVariable(Keywords.OpenFunction).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(
					env.lookupVariable(Keywords.CloseFunction).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(
						(Flowable)Compound.nil)),
				(Flowable)null, globals).crossCons(
			env.lookupVariable(Keywords.BlockFunction).apply(
				env.lookupVariable(Keywords.ListFunction).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(
					env.lookupVariable(Keywords.SecondOperand).crossCons(
						env.lookupVariable(Keywords.FirstOperand).crossCons(
							env.lookupVariable(Keywords.ListFunction).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(
								env.lookupVariable(Keywords.ListFunction).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(
									(Flowable)Compound.nil))))),
				(Flowable)null, globals).crossCons(
			env.lookupVariable(Keywords.ListFunction).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(
			env.lookupVariable(Keywords.BlockFunction).apply(
				env.lookupVariable(Keywords.ListFunction).apply(
					env.lookupVariable(Keywords.OpenFunction).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(
						(Flowable)Compound.nil),
					(Flowable)null, globals).crossCons(
					env.lookupVariable(Keywords.SecondOperand).crossCons(
						env.lookupVariable(Keywords.ConcatFunction).apply(
							((Sexp)CachedAtoms.GetMethodName).crossCons(
								env.lookupVariable(Keywords.FirstOperand).crossCons((Flowable)Compound.nil)),
							(Flowable)null, globals).crossCons(
						env.lookupVariable(Keywords.ListFunction).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(
						env.lookupVariable(Keywords.ListFunction).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(
						env.lookupVariable(Keywords.WrapFunction).apply(
							env.lookupVariable(Keywords.QuoteFunction).apply(
								env.lookupVariable(Keywords.TextFunction).apply(
									env.lookupVariable(Keywords.PrefixFunction).apply(
										((Sexp)CachedAtoms.FieldPrefix).crossCons(
											env.lookupVariable(Keywords.FirstOperand).crossCons((Flowable)Compound.nil)),
										(Flowable)null, globals).crossCons((Flowable)Compound.nil),
									(Flowable)null, globals).crossCons((Flowable)Compound.nil),
								(Flowable)null, globals).crossCons((Flowable)Compound.nil),
							(Flowable)null, globals).crossCons((Flowable)Compound.nil)))))),
				(Flowable)null, globals).crossCons(
			env.lookupVariable(Keywords.SeparatorFunction).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(
			env.lookupVariable(Keywords.SeparatorFunction).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(
				(Flowable)Compound.nil)))))),
			(Flowable)null, globals);
	}

	/// <summary>
	/// Same pattern as the two-operand match, but it needs exactly four elements, bound in order to
	/// FirstOperand through FourthOperand.
	/// </summary>
	public Flowable MatchFourOperands(Compound exp, Environment env, Globals globals)
	{
		Frame tempFrame = PairFrame.nil;
		if ((exp.Length() == 4))
		{
			tempFrame = tempFrame.addBinding(new Binding(Keywords.FirstOperand, (Flowable)exp.car));
			exp = exp.cdr;
			tempFrame = tempFrame.addBinding(new Binding(Keywords.SecondOperand, (Flowable)exp.car));
			exp = exp.cdr;
			tempFrame = tempFrame.addBinding(new Binding(Keywords.ThirdOperand, (Flowable)exp.car));
			exp = exp.cdr;
			tempFrame = tempFrame.addBinding(new Binding(Keywords.FourthOperand, (Flowable)exp.car));
			exp = exp.cdr;
			return tempFrame;
		}
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// Mirrors the two-operand template with three changes. In the first block, the first empty
	/// list after the operands becomes the list of select applied to FALSE, the fourth operand and
	/// the third operand. In the second block, the first empty list after the concat becomes that
	/// same list. Inside wrap and quote, the prefixed field text goes to the join function together
	/// with the text of the third operand.
	/// </summary>
	public Flowable ExpandFourOperands(Environment env, Globals globals)
	{
		return env.lookupVariable(Keywords.ComposeFunction).apply(
			env.lookupVariable(Keywords.ListFunction).apply(
				env.lookupVariable(Keywords.OpenFunction).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(
					env.lookupVariable(Keywords.CloseFunction).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(
						(Flowable)Compound.nil)),
				(Flowable)null, globals).crossCons(
			env.lookupVariable(Keywords.BlockFunction).apply(
				env.lookupVariable(Keywords.ListFunction).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(
					env.lookupVariable(Keywords.SecondOperand).crossCons(
						env.lookupVariable(Keywords.FirstOperand).crossCons(
							env.lookupVariable(Keywords.ListFunction).apply(
								env.lookupVariable(Keywords.SelectFunction).apply(
									((Sexp)Globals.FALSE).crossCons(
										env.lookupVariable(Keywords.FourthOperand).crossCons(
											env.lookupVariable(Keywords.ThirdOperand).crossCons((Flowable)Compound.nil))),
									(Flowable)null, globals).crossCons((Flowable)Compound.nil),
								(Flowable)null, globals).crossCons(
							env.lookupVariable(Keywords.ListFunction).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(
								(Flowable)Compound.nil))))),
				(Flowable)null, globals).crossCons(
			env.lookupVariable(Keywords.ListFunction).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(
			env.lookupVariable(Keywords.BlockFunction).apply(
				env.lookupVariable(Keywords.ListFunction).apply(
					env.lookupVariable(Keywords.OpenFunction).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(
						(Flowable)Compound.nil),
					(Flowable)null, globals).crossCons(
					env.lookupVariable(Keywords.SecondOperand).crossCons(
						env.lookupVariable(Keywords.ConcatFunction).apply(
							((Sexp)CachedAtoms.GetMethodName).crossCons(
								env.lookupVariable(Keywords.FirstOperand).crossCons((Flowable)Compound.nil)),
							(Flowable)null, globals).crossCons(
						env.lookupVariable(Keywords.ListFunction).apply(
							env.lookupVariable(Keywords.SelectFunction).apply(
								((Sexp)Globals.FALSE).crossCons(
									env.lookupVariable(Keywords.FourthOperand).crossCons(
										env.lookupVariable(Keywords.ThirdOperand).crossCons((Flowable)Compound.nil))),
								(Flowable)null, globals).crossCons((Flowable)Compound.nil),
							(Flowable)null, globals).crossCons(
						env.lookupVariable(Keywords.ListFunction).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(
						env.lookupVariable(Keywords.WrapFunction).apply(
							env.lookupVariable(Keywords.QuoteFunction).apply(
								env.lookupVariable(Keywords.JoinFunction).apply(
									env.lookupVariable(Keywords.TextFunction).apply(
										env.lookupVariable(Keywords.PrefixFunction).apply(
											((Sexp)CachedAtoms.FieldPrefix).crossCons(
												env.lookupVariable(Keywords.FirstOperand).crossCons((Flowable)Compound.nil)),
											(Flowable)null, globals).crossCons((Flowable)Compound.nil),
										(Flowable)null, globals).crossCons(
									env.lookupVariable(Keywords.TextFunction).apply(
										env.lookupVariable(Keywords.ThirdOperand).crossCons((Flowable)Compound.nil),
										(Flowable)null, globals).crossCons((Flowable)Compound.nil)),
									(Flowable)null, globals).crossCons((Flowable)Compound.nil),
								(Flowable)null, globals).crossCons((Flowable)Compound.nil),
							(Flowable)null, globals).crossCons((Flowable)Compound.nil)))))),
				(Flowable)null, globals).crossCons(
			env.lookupVariable(Keywords.SeparatorFunction).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(
			env.lookupVariable(Keywords.SeparatorFunction).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(
				(Flowable)Compound.nil)))))),
			(Flowable)null, globals);
	}

	/// <summary>
	/// The negated condition accepts exactly one element: a nil list fails the first test, and a
	/// non-nil tail fails the second. So (x) binds SingleOperand to x, while () or (x y) returns
	/// the empty stream.
	/// </summary>
	public Flowable MatchSingleOperand(Compound exp, Environment env, Globals globals)
	{
		Frame tempFrame = PairFrame.nil;
		if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
		{
			tempFrame = tempFrame.addBinding(new Binding(Keywords.SingleOperand, (Flowable)exp.car));
			return tempFrame;
		}
		return KStream.theEmptyStream;
	}

	public Flowable ExpandSingleOperand(Environment env, Globals globals)
	{
		return env.lookupVariable(Keywords.ListFunction).apply((Compound)Compound.nil, (Flowable)null, globals);
	}

	/// <summary>
	/// Needs exactly four elements, read as tag, first operand, second operand, tag flag; here the
	/// tag leads, unlike the other four-element match.
	/// </summary>
	public Flowable MatchFourOperandsTagged(Compound exp, Environment env, Globals globals)
	{
		Frame tempFrame = PairFrame.nil;
		if ((exp.Length() == 4))
		{
			tempFrame = tempFrame.addBinding(new Binding(Keywords.TagOperand, (Flowable)exp.car));
			exp = exp.cdr;
			tempFrame = tempFrame.addBinding(new Binding(Keywords.FirstOperand, (Flowable)exp.car));
			exp = exp.cdr;
			tempFrame = tempFrame.addBinding(new Binding(Keywords.SecondOperand, (Flowable)exp.car));
			exp = exp.cdr;
			tempFrame = tempFrame.addBinding(new Binding(Keywords.TagFlag, (Flowable)exp.car));
			exp = exp.cdr;
			return tempFrame;
		}
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// Always applies the tag function to the tag operand and one list built by the operands
	/// function; the flags only change which operands that function gets. ConvertFlag is not among
	/// the four bindings the match makes, so it resolves through env. Example: if TagFlag's head
	/// equals FALSE, operands gets a and b. Otherwise, if ConvertFlag's head equals FALSE, the list
	/// of convert applied to a is appended in front of a one-item list holding b. If neither flag's
	/// head equals FALSE, the list of a is appended in front of it instead.
	/// </summary>
	public Flowable ExpandTaggedOperands(Environment env, Globals globals)
	{
		return (env.lookupVariable(Keywords.TagFlag).getHead() == Globals.FALSE)
			? env.lookupVariable(Keywords.TagFunction).apply(
				env.lookupVariable(Keywords.TagOperand).crossCons(
					env.lookupVariable(Keywords.ListFunction).apply(
						env.lookupVariable(Keywords.OperandsFunction).apply(
							env.lookupVariable(Keywords.FirstOperand).crossCons(
								env.lookupVariable(Keywords.SecondOperand).crossCons((Flowable)Compound.nil)),
							(Flowable)null, globals).crossCons((Flowable)Compound.nil),
						(Flowable)null, globals).crossCons((Flowable)Compound.nil)),
				(Flowable)null, globals)
			: env.lookupVariable(Keywords.TagFunction).apply(
				env.lookupVariable(Keywords.TagOperand).crossCons(
					env.lookupVariable(Keywords.ListFunction).apply(
						env.lookupVariable(Keywords.OperandsFunction).apply(
							((env.lookupVariable(Keywords.ConvertFlag).getHead() == Globals.FALSE)
								? env.lookupVariable(Keywords.ListFunction).apply(
									env.lookupVariable(Keywords.ConvertFunction).apply(
										env.lookupVariable(Keywords.FirstOperand).crossCons((Flowable)Compound.nil),
										(Flowable)null, globals).crossCons((Flowable)Compound.nil),
									(Flowable)null, globals)
								: env.lookupVariable(Keywords.ListFunction).apply(
									env.lookupVariable(Keywords.FirstOperand).crossCons((Flowable)Compound.nil),
									(Flowable)null, globals)).crossAppend(
								env.lookupVariable(Keywords.SecondOperand).crossCons((Flowable)Compound.nil)),
							(Flowable)null, globals).crossCons((Flowable)Compound.nil),
						(Flowable)null, globals).crossCons((Flowable)Compound.nil)),
				(Flowable)null, globals);
	}

	/// <summary>
	/// Picks the shape and template in apply; 0, the default, selects the tagged shape.
	/// </summary>
	public int closureid = 0;

	/// <summary>
	/// Stores only the id; env goes to the base closure and becomes the environment the templates
	/// extend.
	/// </summary>
	public OperandTemplateClosure(int cid, Environment env, Globals globals)
		: base(env)
	{
		closureid = cid;
	}

	/// <summary>
	/// Runs the match for the id and extends env only on success. The frame is taken as the head of
	/// the match result and cast through object, so a head that is not a Frame throws
	/// InvalidCastException.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable candidate = (Flowable) null;
		Flowable newArgs = (Flowable) null;
		// Id 3 selects two operands, 2 four operands, 1 one operand, and 0 the tagged four. Any
		// other id runs no case and leaves both locals null.
		switch (closureid)
		{
			case 3:
				newArgs = MatchTwoOperands(args, env, globals);
				if (newArgs != KStream.theEmptyStream)
				{
					candidate = ExpandTwoOperands(env.adjoin((Frame)(object)newArgs.getHead()), globals);
				}
				break;
			case 2:
				newArgs = MatchFourOperands(args, env, globals);
				if (newArgs != KStream.theEmptyStream)
				{
					candidate = ExpandFourOperands(env.adjoin((Frame)(object)newArgs.getHead()), globals);
				}
				break;
			case 1:
				newArgs = MatchSingleOperand(args, env, globals);
				if (newArgs != KStream.theEmptyStream)
				{
					candidate = ExpandSingleOperand(env.adjoin((Frame)(object)newArgs.getHead()), globals);
				}
				break;
			case 0:
				newArgs = MatchFourOperandsTagged(args, env, globals);
				if (newArgs != KStream.theEmptyStream)
				{
					candidate = ExpandTaggedOperands(env.adjoin((Frame)(object)newArgs.getHead()), globals);
				}
				break;
		}
		// Example: id 3 applied to (a b c) fails the match. With exp equal to the fail symbol the
		// result is the empty stream; with another symbol atom it is that symbol; anything else
		// throws.
		if (newArgs == KStream.theEmptyStream)
		{
			if (exp == Keywords.FailSymbol)
			{
				candidate = KStream.theEmptyStream;
			}
			else
			{
				if (exp is SymbolAtom)
				{
					candidate = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
		}
		return candidate;
	}

	/// <summary>
	/// Builds a closure with the same id over the given environment, passing null for globals,
	/// which the constructor does not keep.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Environment env)
	{
		return new OperandTemplateClosure(closureid, env, null);
	}
}
}
