/*
 * Three closure classes each turn a call with one argument into a mapped member call. Each checks
 * that exactly one argument was passed and binds it in a new frame joined to the closure's
 * environment. From that environment it looks up a mapping function and a member function. The
 * member function gets a one-element list holding a fixed atom; that list is built on first use
 * and kept in a static field. Its result goes to the mapping function, whose returned function is
 * applied to a list holding the bound argument; the first class only holds static atoms.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_Gjfmet_drarovel
{ 
	/// <summary>
	/// Holds static atoms only; the methods below don't read it. Serializable lets the runtime copy
	/// it with the rest of an evaluator graph.
	/// </summary>
	[Serializable()]
	public class xxxxx
    {
        public xxxxx()
        {
        }

        /// <summary>
        /// Every compound slot starts as null; the shown methods neither read nor assign these
        /// fields.
        /// </summary>
        public static Compound m498 = null, m474 = null, z1469 = null, z1449 = null, m446 = null, z1433 = null, z1429 = null, z1407 = null, m398 = null, z1395 = null, z1333 = null, z1331 = null, z1281 = null, m276 = null, z1271 = null, m266 = null, z1261 = null, z1251 = null, z1249 = null, z1241 = null, z1239 = null, z1223 = null, z1221 = null, z1219 = null, z1207 = null, m202 = null, z1197 = null, m192 = null, z1187 = null, z1183 = null, z1165 = null, m160 = null, z1155 = null, z1139 = null, m68 = null, z163 = null, m58 = null, z149 = null, z145 = null;
        /// <summary>
        /// Each string atom is made once when the class is first used and is then shared by every
        /// reader of the field.
        /// </summary>
        public static StringAtom z1497 = new StringAtom("Refresh"), z1473 = new StringAtom("RemoveAt"), m468 = new StringAtom("Delete");
        public static StringAtom m448 = new StringAtom("FieldsMetadata"), z1445 = new StringAtom("Count"), m434 = new StringAtom("match-case!"), m432 = new StringAtom("FieldsMetadata.Add"), m406 = new StringAtom("Add"), m396 = new StringAtom("DAO.Field"), m374 = new StringAtom("Append"), m356 = new StringAtom("DAO.Index"), m344 = new StringAtom("Fields"), m330 = new StringAtom("FieldsHelper"), m280 = new StringAtom("AllowZeroLength"), z1275 = new StringAtom("VisibleValue"), m270 = new StringAtom("ValidationText"), z1265 = new StringAtom("ValidationRule"), m260 = new StringAtom("ValidateOnSet"), m256 = new StringAtom("GetDBType"), z1255 = new StringAtom("DAORecordSetHelper"), m250 = new StringAtom("DataTypeEnum"), m248 = new StringAtom("DAO"), m244 = new StringAtom("GetType"), z1243 = new StringAtom("DBUtils"), m240 = new StringAtom("FieldMetadata.DataType"), m238 = new StringAtom("DataType"), z1237 = new StringAtom("Type"), m222 = new StringAtom("TableName"), m220 = new StringAtom("Table"), m218 = new StringAtom("FieldMetadata"), m206 = new StringAtom("Size"), z1201 = new StringAtom("Required"), m196 = new StringAtom("Properties"), z1191 = new StringAtom("OriginalValue"), m186 = new StringAtom("FieldMetadata.Ordinal"), m182 = new StringAtom("OrdinalPosition"), m164 = new StringAtom("FieldSize"), z1159 = new StringAtom("FieldMetadata.DefaultValue"), m154 = new StringAtom("FieldMetadata.ReadOnly"), m144 = new StringAtom("FieldMetadata.ColumnName"), m138 = new StringAtom(".CollatingOrder"), z1125 = new StringAtom("Attributes"), z167 = new StringAtom("GetChunk"), m62 = new StringAtom("CreateProperty"), z157 = new StringAtom("AppendChunk"), m50 = new StringAtom("TYPEMAPS"), m48 = new StringAtom("_VbControlExtender_Intrinsic"), m46 = new StringAtom("INHERITANCE"), m44 = new StringAtom("FieldHelper"), z141 = new StringAtom("ACTIVEXTOINTRINSIC"), m6 = new StringAtom("");
    }
}

namespace Zenletia.VBUpgrade.Maps
{ 
	/// <summary>
	/// Works with a single argument; any other argument count is rejected with an exception.
	/// </summary>
	[Serializable()]
	public class DAO_Groups_Count : ClosureAtom
	{
        public DAO_Groups_Count(Environment env) : base(env) { }

        /// <summary>
        /// The incoming exp is not used; only args decides the result. Example: args (x) binds x
        /// and continues, while () or (x y) throws.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // Left null because the pattern function ignores its environment; the real environment
            // is built after the match succeeds.
            Environment env = null;
            Flowable flowableExpression = z13439(args, env, globals);
            // The empty stream is the pattern function's failure signal; it is compared by
            // reference, so only that one shared instance counts as a miss.
            if (flowableExpression == KStream.theEmptyStream)
            {
                throw new Exception("Map out the language");
            }
            else
            {
                // The new frame sits on top of the closure's captured environment, so the bound
                // argument shadows any outer binding with the same name, while the lookups below
                // still reach outer names.
                env = this.env.adjoin((Frame)flowableExpression.getHead());
                // Both lookups go through the joined environment, so they resolve to whatever the
                // captured environment binds at call time.
                Flowable mapFunction = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_Hspvqt_drarovel.xxxx.m3442);
                Flowable memberFunction = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_Hspvqt_drarovel.xxxx.z13437);
                Compound memberArgs;
                // The member list is built once and cached in a static field. After the first call
                // every instance and every call reuse the same list object.
                if (priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_Hspvqt_drarovel.xxxxx.z13443 != null)
                {
                    memberArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_Hspvqt_drarovel.xxxxx.z13443;
                }
                else
                {
                    // Builds a one-element list: the member atom followed by nil.
                    memberArgs = new Compound((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_Hspvqt_drarovel.xxxxx.z1445, Compound.nil);
                    priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_Hspvqt_drarovel.xxxxx.z13443 = memberArgs;
                }
                // Three steps run in this order: the member function runs on the cached list, the
                // mapping function runs on that result after crossAppend with nil, and the
                // returned function runs on the bound argument wrapped by crossCons with nil.
                return mapFunction.apply(memberFunction.apply(memberArgs, null, globals).crossAppend(Compound.nil), null, globals).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_Hspvqt_drarovel.xxxx.z13441).crossCons(Compound.nil), null, globals);
            }
        }

        /// <summary>
        /// The env parameter is not read; the result depends only on the shape of exp.
        /// </summary>
        public Flowable z13439(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Accepts only a list of length one: nil fails the first test and a list with a second
            // element fails the second. Example: (a) passes; () and (a b) do not.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                // Binds the single argument under a fixed name, which apply later looks up to get
                // the value back.
                frame = frame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_Hspvqt_drarovel.xxxx.z13441, (Flowable)exp.car));
                return frame;
            }
            else
            {
                // Returned as the no-match marker that apply checks for before doing any lookups.
                return KStream.theEmptyStream;
            }
        }
    }

	/// <summary>
	/// Same flow as the Count class; only the member atom and its static cache field differ.
	/// </summary>
	[Serializable()]
	public class DAO_Groups_Append : ClosureAtom
	{
        public DAO_Groups_Append(Environment env) : base(env) { }

        /// <summary>
        /// Throws on any argument count other than one, as the match function below decides.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            Flowable flowableExpression = z13445(args, env, globals);
            if (flowableExpression == KStream.theEmptyStream)
            {
                throw new Exception("Map out the language");
            }
            else
            {
                env = this.env.adjoin((Frame)flowableExpression.getHead());
                Flowable mapFunction = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_Hspvqt_drarovel.xxxx.m3442);
                Flowable memberFunction = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_Hspvqt_drarovel.xxxx.z13437);
                Compound memberArgs;
                // Its own cache field, separate from the Count and Delete fields, so each class
                // keeps its own member list.
                if (priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_Hspvqt_drarovel.xxxxx.z13447 != null)
                {
                    memberArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_Hspvqt_drarovel.xxxxx.z13447;
                }
                else
                {
                    // The member list holds only the member atom; the call's own argument is
                    // passed later, at the last step of the return expression.
                    memberArgs = new Compound((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_Hspvqt_drarovel.xxxxx.m374, Compound.nil);
                    priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_Hspvqt_drarovel.xxxxx.z13447 = memberArgs;
                }
                // The member function runs first and the mapping function second; the bound
                // argument is supplied only in the final call.
                return mapFunction.apply(memberFunction.apply(memberArgs, null, globals).crossAppend(Compound.nil), null, globals).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_Hspvqt_drarovel.xxxx.z13441).crossCons(Compound.nil), null, globals);
            }
        }

        /// <summary>
        /// Succeeds only when exp has exactly one element, and then returns a one-binding frame.
        /// </summary>
        public Flowable z13445(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                frame = frame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_Hspvqt_drarovel.xxxx.z13441, (Flowable)exp.car));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }

	/// <summary>
	/// Same flow as the other two classes, using the delete member atom and its own cache field.
	/// </summary>
	[Serializable()]
	public class DAO_Groups_Delete : ClosureAtom
	{
        public DAO_Groups_Delete(Environment env) : base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            Flowable flowableExpression = z13449(args, env, globals);
            if (flowableExpression == KStream.theEmptyStream)
            {
                throw new Exception("Map out the language");
            }
            else
            {
                env = this.env.adjoin((Frame)flowableExpression.getHead());
                Flowable mapFunction = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_Hspvqt_drarovel.xxxx.m3442);
                Flowable memberFunction = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_Hspvqt_drarovel.xxxx.z13437);
                Compound memberArgs;
                // Checked on each call; after the first call this branch always reuses the stored
                // list.
                if (priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_Hspvqt_drarovel.xxxxx.z13451 != null)
                {
                    memberArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_Hspvqt_drarovel.xxxxx.z13451;
                }
                else
                {
                    // Same list shape as the other classes: one atom followed by nil.
                    memberArgs = new Compound((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_Hspvqt_drarovel.xxxxx.m468, Compound.nil);
                    priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_Hspvqt_drarovel.xxxxx.z13451 = memberArgs;
                }
                // The bound argument is looked up again by name rather than taken from args, so it
                // goes through the frame joined on above.
                return mapFunction.apply(memberFunction.apply(memberArgs, null, globals).crossAppend(Compound.nil), null, globals).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_Hspvqt_drarovel.xxxx.z13441).crossCons(Compound.nil), null, globals);
            }
        }

        /// <summary>
        /// Returns a frame on a one-element argument list and the empty stream otherwise.
        /// </summary>
        public Flowable z13449(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                frame = frame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_Hspvqt_drarovel.xxxx.z13441, (Flowable)exp.car));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
    }
