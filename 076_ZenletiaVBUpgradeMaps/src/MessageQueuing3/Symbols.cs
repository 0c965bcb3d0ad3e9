/*
 * Holds the symbol atoms shared by the message-queuing maps, each obtained by name from
 * SymbolTable. The MSMQ_MSMQQueue_Reset map shows the three roles they play: it compares input
 * against the &-prefixed markers, binds matched parts under plain names such as instance and
 * reset, and looks up the :-prefixed keywords and ->res in its environment to build output. The
 * fields are public static and not readonly, so every map reads the same instances, and
 * reassigning one changes what all of them match or produce.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Maps.MessageQueuing3
{
    /// <summary>
    /// Only static fields, each initialized in declaration order before any of them is first read.
    /// </summary>
    [Serializable()]
    public class Symbols
    {
        /// <summary>
        /// The Reset map binds this name to the member part of a matched dot expression; it does
        /// not check that the member actually reads reset.
        /// </summary>
        public static SymbolAtom Reset = SymbolTable.getSymbol("reset");
        public static SymbolAtom ReceivePreviousByLookupId = SymbolTable.getSymbol("receivepreviousbylookupid");
        public static SymbolAtom ReceiveNextByLookupId = SymbolTable.getSymbol("receivenextbylookupid");
        public static SymbolAtom ReceiveLastByLookupId = SymbolTable.getSymbol("receivelastbylookupid");
        public static SymbolAtom ReceiveFirstByLookupId = SymbolTable.getSymbol("receivefirstbylookupid");
        public static SymbolAtom ReceiveCurrent = SymbolTable.getSymbol("receivecurrent");
        public static SymbolAtom ReceiveByLookupIdAllowPeek = SymbolTable.getSymbol("receivebylookupidallowpeek");
        public static SymbolAtom ReceiveByLookupId = SymbolTable.getSymbol("receivebylookupid");
        /// <summary>
        /// Names starting with &amp; are the marker form that appears in input expressions, as
        /// &amp;call, &amp;dot and &amp;param-list do for the Reset map.
        /// </summary>
        public static SymbolAtom LongFlag = SymbolTable.getSymbol("&long");
        public static SymbolAtom ForceType = SymbolTable.getSymbol("force-type");
        public static SymbolAtom Transaction = SymbolTable.getSymbol("transaction");
        public static SymbolAtom Receive = SymbolTable.getSymbol("receive");
        public static SymbolAtom Purge = SymbolTable.getSymbol("purge");
        public static SymbolAtom PeekPreviousByLookupId = SymbolTable.getSymbol("peekpreviousbylookupid");
        public static SymbolAtom PeekNextByLookupId = SymbolTable.getSymbol("peeknextbylookupid");
        public static SymbolAtom PeekNext = SymbolTable.getSymbol("peeknext");
        public static SymbolAtom PeekLastByLookupId = SymbolTable.getSymbol("peeklastbylookupid");
        public static SymbolAtom PeekFirstByLookupId = SymbolTable.getSymbol("peekfirstbylookupid");
        /// <summary>
        /// Names starting with : are operator keywords; the Reset map looks up :funcall, :dot and
        /// :id in its environment and applies them to build output.
        /// </summary>
        public static SymbolAtom ParamKeyword = SymbolTable.getSymbol(":param");
        public static SymbolAtom NewKeyword = SymbolTable.getSymbol(":new");
        public static SymbolAtom PeekCurrent = SymbolTable.getSymbol("peekcurrent");
        public static SymbolAtom LookupId = SymbolTable.getSymbol("lookupid");
        public static SymbolAtom PeekByLookupId = SymbolTable.getSymbol("peekbylookupid");
        public static SymbolAtom WantConnectorType = SymbolTable.getSymbol("wantconnectortype");
        public static SymbolAtom ReceiveTimeout = SymbolTable.getSymbol("receivetimeout");
        public static SymbolAtom WantBody = SymbolTable.getSymbol("wantbody");
        public static SymbolAtom WantDestinationQueue = SymbolTable.getSymbol("wantdestinationqueue");
        public static SymbolAtom Peek = SymbolTable.getSymbol("peek");
        public static SymbolAtom Timeout = SymbolTable.getSymbol("timeout");
        public static SymbolAtom Cursor = SymbolTable.getSymbol("cursor");
        public static SymbolAtom MqEvent = SymbolTable.getSymbol("mqevent");
        public static SymbolAtom EnableNotification = SymbolTable.getSymbol("enablenotification");
        /// <summary>
        /// Applied last by the Reset map, wrapping the result of :dot in a one-element list.
        /// </summary>
        public static SymbolAtom FuncallKeyword = SymbolTable.getSymbol(":funcall");
        /// <summary>
        /// Marks the head of the whole call expression; a Reset input without it fails at the first
        /// check.
        /// </summary>
        public static SymbolAtom CallMarker = SymbolTable.getSymbol("&call");
        /// <summary>
        /// The Reset map binds this to a segment over every element after the parameter list, or
        /// over nil if none follow.
        /// </summary>
        public static SymbolAtom FunctionBinding = SymbolTable.getSymbol("f");
        /// <summary>
        /// Must head the element right after the dot expression; for Reset it must also have
        /// nothing inside it.
        /// </summary>
        public static SymbolAtom ParamListMarker = SymbolTable.getSymbol("&param-list");
        public static SymbolAtom Close = SymbolTable.getSymbol("close");
        public static SymbolAtom AndKeyword = SymbolTable.getSymbol(":and");
        public static SymbolAtom AssignKeyword = SymbolTable.getSymbol(":=");
        public static SymbolAtom ZVariable = SymbolTable.getSymbol("z");
        public static SymbolAtom YVariable = SymbolTable.getSymbol("y");
        public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
        public static SymbolAtom StandardNoMap = SymbolTable.getSymbol("standard-no-map");
        public static SymbolAtom AssignMarker = SymbolTable.getSymbol("&=");
        public static SymbolAtom Value = SymbolTable.getSymbol("value");
        /// <summary>
        /// Applied to a one-element compound of the cursor text to produce the member part handed
        /// to :dot.
        /// </summary>
        public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
        /// <summary>
        /// Applied to (instance) to produce the receiver part handed to :dot.
        /// </summary>
        public static SymbolAtom ResultArrow = SymbolTable.getSymbol("->res");
        public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
        /// <summary>
        /// The list it heads must have exactly two parts, the receiver and the member name, or the
        /// Reset match fails.
        /// </summary>
        public static SymbolAtom DotMarker = SymbolTable.getSymbol("&dot");
        public static SymbolAtom MemberName = SymbolTable.getSymbol("membername");
        /// <summary>
        /// Binding name for the receiver matched inside &amp;dot; ExecuteReset reads it back after
        /// adjoining the frame to its environment.
        /// </summary>
        public static SymbolAtom Instance = SymbolTable.getSymbol("instance");
        public static SymbolAtom StandardMap = SymbolTable.getSymbol("standard-map");
        /// <summary>
        /// Pattern variable under which apply binds the whole argument list and from which
        /// ExecuteReset takes the head expression.
        /// </summary>
        public static SymbolAtom ExprSymbol = SymbolTable.getSymbol("--expr");
        public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");
        public static SymbolAtom EPair = SymbolTable.getSymbol("epair");
        public static SymbolAtom Extend = SymbolTable.getSymbol("extend");
        public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
        public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
        public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
        public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
        public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
        public static SymbolAtom Result = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
        public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
    }
}
