/*
 * Declares delegate types, each marked with xLua's HotfixDelegateAttribute, which xLua's hotfix
 * support can use to call a replacement function whose parameter list and return type match
 * exactly. Many parameters are typed System.Object, while numbers, vectors, colors, dates and
 * similar structs keep their exact types, so one delegate can fit any method of the same shape.
 * The types hold no state and run no code; each only fixes a signature, including its ref and out
 * modifiers and its return type. Declarations follow the textual order of their names, so the
 * numbers in them do not run in numeric order.
 */
using System;
using System.Collections.Generic;
using XLua;

namespace XLua
{
    /// <summary>
    /// Eight parameters: a leading object, an Int32, two more objects and four Boolean flags; a
    /// matching method must keep this exact order, since delegate binding checks position and type,
    /// not parameter names.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1137(System.Object p0, Int32 p1, System.Object p2, System.Object p3, System.Boolean p4, System.Boolean p5, System.Boolean p6, System.Boolean p7);
    /// <summary>
    /// Differs from the previous shape by dropping the Int32 and two flags; each distinct parameter
    /// list needs its own delegate type, because C# does not convert between delegate types of
    /// different signatures.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1138(System.Object p0, System.Object p1, System.Object p2, System.Boolean p3, System.Boolean p4);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1139(System.Object p0, System.Object p1, Int32 p2, System.Object p3, System.Object p4, System.Boolean p5);
    /// <summary>
    /// Sits between 1139 and 1140 because names are ordered as text. A static-looking shape, with
    /// no leading object, that takes four Vector3 values and returns a Matrix4x4; all five are
    /// structs passed and returned by value.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Matrix4x4 __Gen_Hotfix_Delegate114(UnityEngine.Vector3 p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2, UnityEngine.Vector3 p3);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1140(System.Object p0, System.Object p1, Int32 p2, System.Object p3, System.Object p4, System.Boolean p5, System.Boolean p6);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1141(System.Object p0, Int32 p1, Int32 p2, System.Object p3, System.Object p4, System.Boolean p5, System.Boolean p6);
    /// <summary>
    /// Two Int32 values sit between the leading object and two Boolean flags; swapping two
    /// parameters of the same type would still compile against this delegate, so argument order is
    /// the only guard here.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1142(System.Object p0, Int32 p1, Int32 p2, System.Boolean p3, System.Boolean p4);
    /// <summary>
    /// Returns System.Collections.IEnumerator, so nothing inside a handler's iterator body runs
    /// until the enumerator is advanced, for example by Unity's StartCoroutine; calling the
    /// delegate and discarding the result does no work for an iterator handler.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate1143(System.Object p0, System.Object p1, System.Object p2, Int32 p3, System.Boolean p4);
    [HotfixDelegateAttribute]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate1144(System.Object p0, Int32 p1, Int32 p2, System.Boolean p3, System.Boolean p4, System.Boolean p5);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1145(System.Object p0, System.Object p1, Int32 p2, System.Object p3, System.Object p4, System.Boolean p5, System.Boolean p6, System.Boolean p7);
    /// <summary>
    /// Returns a UnityEngine.AudioSource from two object arguments; a returned Unity object can be
    /// destroyed yet non-null in C#, so callers usually test it with Unity's overloaded equality
    /// rather than reference checks.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate UnityEngine.AudioSource __Gen_Hotfix_Delegate1146(System.Object p0, System.Object p1);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.GameObject __Gen_Hotfix_Delegate1147(System.Object p0, System.Object p1, System.Object p2, System.Boolean p3);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Object __Gen_Hotfix_Delegate1148(System.Object p0, System.Object p1, System.Object p2);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.GameObject __Gen_Hotfix_Delegate1149(System.Object p0, System.Object p1, Int32 p2, System.Boolean p3);
    /// <summary>
    /// Takes a single Vector3 and returns a Matrix4x4 with no leading object, so it fits a method
    /// that needs no instance and no reference arguments at all.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Matrix4x4 __Gen_Hotfix_Delegate115(UnityEngine.Vector3 p0);
    [HotfixDelegateAttribute]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate1150(System.Object p0, System.Object p1, System.Object p2, Int32 p3, System.Object p4);
    /// <summary>
    /// This void shape and the IEnumerator shape in 1152 share the same seven parameters; only the
    /// return type separates them, which C# overloading cannot do but separate delegate types can.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1151(System.Object p0, System.Object p1, System.Object p2, System.Object p3, System.Object p4, Int32 p5, Int32 p6);
    [HotfixDelegateAttribute]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate1152(System.Object p0, System.Object p1, System.Object p2, System.Object p3, System.Object p4, Int32 p5, Int32 p6);
    /// <summary>
    /// Uses UInt32 for its second parameter, which holds values up to 4294967295; a value such as
    /// 3000000000 fits here but would overflow an Int32 parameter, so the two kinds are not
    /// interchangeable.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1153(System.Object p0, UInt32 p1, Int32 p2, System.Object p3);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1154(System.Object p0, System.Object p1, System.Object p2, System.Object p3, System.Object p4, System.Boolean p5, Int32 p6, Int32 p7);
    [HotfixDelegateAttribute]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate1155(System.Object p0, System.Object p1, System.Object p2, System.Object p3, System.Object p4, System.Boolean p5, Int32 p6, Int32 p7);
    /// <summary>
    /// Nine parameters with an Int32, an object, a Single and an Int32 at the end; 1157 repeats
    /// this list exactly but returns an IEnumerator instead of void.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1156(System.Object p0, System.Object p1, System.Object p2, System.Object p3, System.Object p4, Int32 p5, System.Object p6, Single p7, Int32 p8);
    [HotfixDelegateAttribute]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate1157(System.Object p0, System.Object p1, System.Object p2, System.Object p3, System.Object p4, Int32 p5, System.Object p6, Single p7, Int32 p8);
    /// <summary>
    /// Carries two Vector3 values by value, so a handler that changes them changes only its own
    /// copies and the caller's vectors stay as they were.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1158(System.Object p0, System.Object p1, System.Object p2, Single p3, UnityEngine.Vector3 p4, UnityEngine.Vector3 p5, System.Object p6, System.Boolean p7, Int32 p8);
    [HotfixDelegateAttribute]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate1159(System.Object p0, System.Object p1, System.Object p2, Single p3, UnityEngine.Vector3 p4, UnityEngine.Vector3 p5, System.Object p6, System.Boolean p7, Int32 p8);
    /// <summary>
    /// The Matrix4x4 is passed by ref, so a handler writes straight into the caller's matrix;
    /// Matrix4x4 is a struct, and without ref any change would land on a copy and be lost when the
    /// handler returns.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate116(ref UnityEngine.Matrix4x4 p0, UnityEngine.Vector3 p1);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1160(System.Object p0, System.Object p1, System.Object p2, UnityEngine.Vector3 p3, Int32 p4, System.Object p5);
    [HotfixDelegateAttribute]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate1161(System.Object p0, System.Object p1, System.Object p2, UnityEngine.Vector3 p3, Int32 p4, System.Object p5);
    [HotfixDelegateAttribute]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate1162(System.Object p0, System.Object p1, Int32 p2, System.Object p3);
    /// <summary>
    /// Returns an array of PushMesInfor; an array can be null, empty or filled, and callers of a
    /// handler bound here must cope with each of these.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate PushMesInfor[] __Gen_Hotfix_Delegate1163(System.Object p0, System.Object p1);
    [HotfixDelegateAttribute]
    public delegate IPushMessage __Gen_Hotfix_Delegate1164(System.Object p0);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1165(System.Object p0, Int32 p1, System.Object p2, System.Object p3, Int32 p4);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1166(System.Object p0, Int32 p1, System.Object p2, System.Object p3, Int32 p4, Int32 p5);
    /// <summary>
    /// Passes a System.DateTime by value; DateTime is a struct, so it can never be null and a
    /// handler receives its own copy of the caller's value.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1167(System.Object p0, Int32 p1, System.Object p2, System.Object p3, System.DateTime p4, System.Boolean p5);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1168(System.Object p0, System.Object p1, System.Object p2, UnityEngine.Vector3 p3, Int32 p4, Single p5);
    /// <summary>
    /// Three value parameters and no leading object: two Int32 values followed by a UInt32. 1170
    /// drops the first Int32, and because types must match position by position the two cannot
    /// stand in for each other.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1169(Int32 p0, Int32 p1, UInt32 p2);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate117(UnityEngine.Vector3 p0, UnityEngine.Vector3 p1, Single p2);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1170(Int32 p0, UInt32 p1);
    /// <summary>
    /// Takes an object and a BindPointType and returns a UnityEngine.GameObject; the second
    /// parameter keeps its declared type rather than System.Object, so a handler receives it
    /// exactly as typed.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate UnityEngine.GameObject __Gen_Hotfix_Delegate1171(System.Object p0, BindPointType p1);
    /// <summary>
    /// Takes no parameters and returns a SystemManager; 1173, 1186, 1258, 1263, 1265 and 1302 share
    /// this shape, each with its own return type.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate SystemManager __Gen_Hotfix_Delegate1172();
    [HotfixDelegateAttribute]
    public delegate Loading __Gen_Hotfix_Delegate1173();
    /// <summary>
    /// Returns a SimpleJSON.JSONNode from two object arguments; 1176 returns the same type from a
    /// single Int32 and 1177 returns a List of JSONNode.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate SimpleJSON.JSONNode __Gen_Hotfix_Delegate1174(System.Object p0, System.Object p1);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1175(System.Object p0, UInt32 p1, Single p2, Single p3);
    [HotfixDelegateAttribute]
    public delegate SimpleJSON.JSONNode __Gen_Hotfix_Delegate1176(Int32 p0);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<SimpleJSON.JSONNode> __Gen_Hotfix_Delegate1177(System.Object p0, System.Object p1);
    /// <summary>
    /// Passes a UnityEngine.AnimatorStateInfo by value between two objects and an Int32, so the
    /// handler reads a snapshot of the state as it was when the call was made.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1178(System.Object p0, System.Object p1, UnityEngine.AnimatorStateInfo p2, Int32 p3);
    [HotfixDelegateAttribute]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate1179(System.Object p0, UInt32 p1, System.Boolean p2);
    /// <summary>
    /// Two Quaternion values and a Single, returning a Quaternion, with no leading object; every
    /// value crosses by copy, so the inputs are untouched whatever the handler returns.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Quaternion __Gen_Hotfix_Delegate118(UnityEngine.Quaternion p0, UnityEngine.Quaternion p1, Single p2);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate1180(UnityEngine.Vector3 p0, SceneLayer p1, Single p2);
    [HotfixDelegateAttribute]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate1181(System.Object p0, System.Object p1, Int32 p2, Int32 p3, System.Boolean p4);
    [HotfixDelegateAttribute]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate1182(System.Object p0, System.Object p1, System.Object p2, System.Object p3, System.Boolean p4);
    [HotfixDelegateAttribute]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate1183(System.Object p0, Single p1, Single p2, Single p3, System.Boolean p4);
    /// <summary>
    /// Takes a Single and a UnityEngine.Color and returns an IEnumerator; as with the other
    /// enumerator shapes, the work inside happens only as the enumerator is stepped.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate1184(System.Object p0, Single p1, UnityEngine.Color p2, System.Boolean p3);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Camera __Gen_Hotfix_Delegate1185(System.Object p0);
    [HotfixDelegateAttribute]
    public delegate WorldManager __Gen_Hotfix_Delegate1186();
    [HotfixDelegateAttribute]
    public delegate InvGameItem __Gen_Hotfix_Delegate1187(System.Object p0);
    [HotfixDelegateAttribute]
    public delegate InvGameItem __Gen_Hotfix_Delegate1188(System.Object p0, System.Object p1);
    /// <summary>
    /// Takes no parameters and returns a Dictionary from String keys to String arrays, so both the
    /// dictionary and each array inside it are references that may be shared with the caller.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.Dictionary<System.String, System.String[]> __Gen_Hotfix_Delegate1189();
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate119(UnityEngine.Vector3 p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2, UnityEngine.Vector3 p3, Single p4);
    [HotfixDelegateAttribute]
    public delegate System.String[] __Gen_Hotfix_Delegate1190(System.Object p0, System.Object p1, System.Object p2);
    /// <summary>
    /// Takes a System.Object array as one parameter; the array arrives as a single reference, so a
    /// null array, an empty array and an array holding nulls are three different inputs.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate System.String __Gen_Hotfix_Delegate1191(System.Object p0, System.Object[] p1);
    /// <summary>
    /// 1192 to 1197 form three pairs for UIBasicSprite.Type, Flip and FillDirection: one shape
    /// takes an object and returns the enum, the next takes the object and the enum and returns
    /// void.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate UIBasicSprite.Type __Gen_Hotfix_Delegate1192(System.Object p0);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1193(System.Object p0, UIBasicSprite.Type p1);
    [HotfixDelegateAttribute]
    public delegate UIBasicSprite.Flip __Gen_Hotfix_Delegate1194(System.Object p0);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1195(System.Object p0, UIBasicSprite.Flip p1);
    [HotfixDelegateAttribute]
    public delegate UIBasicSprite.FillDirection __Gen_Hotfix_Delegate1196(System.Object p0);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1197(System.Object p0, UIBasicSprite.FillDirection p1);
    /// <summary>
    /// Returns a UnityEngine.Vector4 from one object; 1199 has the same parameter but returns
    /// Color32, whose four channels are bytes from 0 to 255 rather than floats.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Vector4 __Gen_Hotfix_Delegate1198(System.Object p0);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Color32 __Gen_Hotfix_Delegate1199(System.Object p0);
    /// <summary>
    /// Maps one Int32 to a Single with no leading object; 13 returns a Single from no parameters at
    /// all.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate Single __Gen_Hotfix_Delegate12(Int32 p0);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.GameObject __Gen_Hotfix_Delegate120(System.Object p0, System.Object p1, UnityEngine.Vector3 p2, Single p3, UnityEngine.Color p4);
    /// <summary>
    /// Takes four objects and two UnityEngine.Rect values; each Rect is a struct copied in, so a
    /// handler cannot move the caller's rectangles through these parameters.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1200(System.Object p0, System.Object p1, System.Object p2, System.Object p3, UnityEngine.Rect p4, UnityEngine.Rect p5);
    /// <summary>
    /// Returns a Boolean from two objects, a Single, a Boolean and an Int32; 1202 keeps the
    /// trailing Boolean and Int32 but swaps the front for two Single values and returns void.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate System.Boolean __Gen_Hotfix_Delegate1201(System.Object p0, System.Object p1, Single p2, System.Boolean p3, Int32 p4);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1202(System.Object p0, Single p1, Single p2, System.Boolean p3, Int32 p4);
    /// <summary>
    /// Twelve parameters, eight of them Single values in a row followed by a Color; with this many
    /// same-typed parameters, swapping two of them still compiles, so call sites must keep the
    /// order by hand.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1203(System.Object p0, System.Object p1, System.Object p2, Single p3, Single p4, Single p5, Single p6, Single p7, Single p8, Single p9, Single p10, UnityEngine.Color p11);
    [HotfixDelegateAttribute]
    public delegate UIRect __Gen_Hotfix_Delegate1204(System.Object p0);
    [HotfixDelegateAttribute]
    public delegate UIRoot __Gen_Hotfix_Delegate1205(System.Object p0);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Vector3[] __Gen_Hotfix_Delegate1206(System.Object p0);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Vector3[] __Gen_Hotfix_Delegate1207(System.Object p0, System.Object p1);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate1208(System.Object p0, System.Object p1, System.Object p2);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1209(System.Object p0, System.Object p1, Int32 p2, Int32 p3, Int32 p4, Int32 p5);
    /// <summary>
    /// Returns a Single array built from three Vector3 values and a Single; the array is a fresh
    /// reference for each call only if the handler makes one.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate Single[] __Gen_Hotfix_Delegate121(UnityEngine.Vector3 p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2, Single p3);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1210(System.Object p0, Single p1, Single p2, Single p3, Single p4);
    [HotfixDelegateAttribute]
    public delegate AnimationOrTween.Direction __Gen_Hotfix_Delegate1211(System.Object p0);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1212(System.Object p0, Single p1, System.Boolean p2);
    [HotfixDelegateAttribute]
    public delegate Single __Gen_Hotfix_Delegate1213(System.Object p0, Single p1);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1214(System.Object p0, System.Object p1, Int32 p2, Int32 p3, System.Object p4, System.Boolean p5);
    /// <summary>
    /// p2 is an out Int32: a handler must assign it on every path before returning, and callers
    /// read it beside the Boolean result, for example true together with a value such as 5.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate System.Boolean __Gen_Hotfix_Delegate1215(System.Object p0, System.Object p1, out Int32 p2, Int32 p3);
    [HotfixDelegateAttribute]
    public delegate LogTemplate __Gen_Hotfix_Delegate1216(System.Object p0);
    [HotfixDelegateAttribute]
    public delegate TemplateReward __Gen_Hotfix_Delegate1217(System.Object p0);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1218(System.Object p0, System.DateTime p1);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<msg_pt_plys_ary> __Gen_Hotfix_Delegate1219(System.Object p0, Int32 p1, System.Object p2);
    [HotfixDelegateAttribute]
    public delegate Single __Gen_Hotfix_Delegate122(UnityEngine.Vector3 p0, UnityEngine.Vector3 p1);
    /// <summary>
    /// Takes an Int64 after two objects and returns an Int32; 1221 has the same parameters but
    /// returns a Cross.Variant.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate Int32 __Gen_Hotfix_Delegate1220(System.Object p0, System.Object p1, Int64 p2);
    [HotfixDelegateAttribute]
    public delegate Cross.Variant __Gen_Hotfix_Delegate1221(System.Object p0, System.Object p1, Int64 p2);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1222(System.Object p0, UInt32 p1, Int32 p2, Int32 p3, Int32 p4);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1223(System.Object p0, UInt32 p1, Int32 p2, Int32 p3, System.Boolean p4, System.Boolean p5, Int32 p6, UInt32 p7);
    [HotfixDelegateAttribute]
    public delegate System.Boolean __Gen_Hotfix_Delegate1224(System.Object p0, UInt32 p1, UInt32 p2, UInt32 p3, System.Boolean p4, UInt32 p5);
    [HotfixDelegateAttribute]
    public delegate System.String __Gen_Hotfix_Delegate1225(System.Object p0, System.Object p1, System.Object p2, System.Boolean p3, System.Boolean p4);
    [HotfixDelegateAttribute]
    public delegate cfg_item_lvl __Gen_Hotfix_Delegate1226(System.Object p0, System.Object p1, System.Object p2, System.Object p3);
    [HotfixDelegateAttribute]
    public delegate cfg_item_lvl __Gen_Hotfix_Delegate1227(System.Object p0, System.Object p1, System.Object p2);
    [HotfixDelegateAttribute]
    public delegate UIAtlas __Gen_Hotfix_Delegate1228(System.Object p0);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<ArrDescr> __Gen_Hotfix_Delegate1229(System.Object p0, System.Object p1);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate123(Single p0);
    [HotfixDelegateAttribute]
    public delegate AchiveTips __Gen_Hotfix_Delegate1230(System.Object p0, System.Object p1);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1231(System.Object p0, UInt32 p1, System.Object p2, UInt32 p3);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<clan_listC> __Gen_Hotfix_Delegate1232(System.Object p0, System.Object p1);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1233(System.Object p0, UInt32 p1, System.Object p2, System.Boolean p3);
    [HotfixDelegateAttribute]
    public delegate System.String __Gen_Hotfix_Delegate1234(System.Object p0, Int64 p1);
    [HotfixDelegateAttribute]
    public delegate clan_plysC __Gen_Hotfix_Delegate1235(System.Object p0, UInt32 p1);
    /// <summary>
    /// Starts with an Int64 rather than an object, so it has no leading object slot. 1237 takes the
    /// same four parameters and returns Int32 instead of Int64, which only separate delegate types
    /// can express.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate Int64 __Gen_Hotfix_Delegate1236(Int64 p0, System.Object p1, Int64 p2, Int64 p3);
    [HotfixDelegateAttribute]
    public delegate Int32 __Gen_Hotfix_Delegate1237(Int64 p0, System.Object p1, Int64 p2, Int64 p3);
    /// <summary>
    /// Takes an Int64, an object and two Int32 values and returns a start_end_tm; the leading
    /// parameter is a 64-bit value here, not the object seen in most shapes.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate start_end_tm __Gen_Hotfix_Delegate1238(Int64 p0, System.Object p1, Int32 p2, Int32 p3);
    [HotfixDelegateAttribute]
    public delegate team_teammate __Gen_Hotfix_Delegate1239(System.Object p0);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate124(System.Object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2, UnityEngine.Color p3);
    [HotfixDelegateAttribute]
    public delegate cfg_client_general_diff __Gen_Hotfix_Delegate1240(System.Object p0, System.Object p1);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<cfg_client_general_drop_itm> __Gen_Hotfix_Delegate1241(System.Object p0);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1242(System.Object p0, System.Object p1, UInt32 p2, UInt32 p3, UInt32 p4);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1243(System.Object p0, System.Object p1, System.Boolean p2, System.Boolean p3);
    [HotfixDelegateAttribute]
    public delegate msg_wing_info __Gen_Hotfix_Delegate1244(System.Object p0);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1245(System.Object p0, System.Boolean p1, Int32 p2, Int32 p3);
    /// <summary>
    /// p1 is an out String, so a handler must set it on every return path, even if only to null,
    /// before the Boolean result reaches the caller.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate System.Boolean __Gen_Hotfix_Delegate1246(System.Object p0, out System.String p1);
    [HotfixDelegateAttribute]
    public delegate System.Boolean __Gen_Hotfix_Delegate1247(System.Object p0, Int32 p1, System.Boolean p2);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<WingAttchk> __Gen_Hotfix_Delegate1248(System.Object p0);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.Dictionary<UInt32, Int32> __Gen_Hotfix_Delegate1249(System.Object p0);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate125(System.Object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2, UnityEngine.Vector3 p3, UnityEngine.Color p4);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<AttData> __Gen_Hotfix_Delegate1250(System.Object p0);
    /// <summary>
    /// Carries two out Int32 parameters after two inputs; both must be assigned before the handler
    /// returns, and the void return means all results travel through them.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1251(System.Object p0, System.Object p1, Int32 p2, Int32 p3, out Int32 p4, out Int32 p5);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<AttData> __Gen_Hotfix_Delegate1252(System.Object p0, System.Object p1, System.Object p2, System.Boolean p3, System.Boolean p4);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<WingAttchk> __Gen_Hotfix_Delegate1253(System.Object p0, System.Boolean p1, System.Object p2, Int32 p3);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<WingAttchk> __Gen_Hotfix_Delegate1254(System.Object p0, System.Object p1);
    /// <summary>
    /// Returns a Dictionary from UInt32 to Int32; 1249 and 1256 return the same dictionary type
    /// from other parameter lists, and each list needs its own delegate.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.Dictionary<UInt32, Int32> __Gen_Hotfix_Delegate1255(System.Object p0, System.Boolean p1, Int32 p2, System.Object p3);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.Dictionary<UInt32, Int32> __Gen_Hotfix_Delegate1256(System.Object p0, System.Object p1);
    /// <summary>
    /// Five value parameters with no object: a UInt32, two Int32 values and two Boolean flags, all
    /// copied in, so nothing the handler does reaches the caller through them.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1257(UInt32 p0, Int32 p1, Int32 p2, System.Boolean p3, System.Boolean p4);
    [HotfixDelegateAttribute]
    public delegate LocalVirtualBroadcastControl __Gen_Hotfix_Delegate1258();
    /// <summary>
    /// Takes an object, a DateTime and an Int32 and returns an Int32; the DateTime arrives as a
    /// copy and cannot be null.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate Int32 __Gen_Hotfix_Delegate1259(System.Object p0, System.DateTime p1, Int32 p2);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate126(System.Object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2, UnityEngine.Vector3 p3, UnityEngine.Vector3 p4, UnityEngine.Color p5);
    /// <summary>
    /// 1260, 1261 and 1262 take the same KeyValuePair of UInt32 and LoaclBradcastData and differ
    /// only in return type: Int32, UInt32, or the pair's value type.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate Int32 __Gen_Hotfix_Delegate1260(System.Collections.Generic.KeyValuePair<UInt32, LoaclBradcastData> p0);
    [HotfixDelegateAttribute]
    public delegate UInt32 __Gen_Hotfix_Delegate1261(System.Collections.Generic.KeyValuePair<UInt32, LoaclBradcastData> p0);
    [HotfixDelegateAttribute]
    public delegate LoaclBradcastData __Gen_Hotfix_Delegate1262(System.Collections.Generic.KeyValuePair<UInt32, LoaclBradcastData> p0);
    [HotfixDelegateAttribute]
    public delegate LoginPanel __Gen_Hotfix_Delegate1263();
    /// <summary>
    /// Returns a Crypt from an object, an Int32 and two further objects; the Int32 sits between the
    /// objects, so arguments are matched by position, not by type.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate Crypt __Gen_Hotfix_Delegate1264(System.Object p0, Int32 p1, System.Object p2, System.Object p3);
    [HotfixDelegateAttribute]
    public delegate MiniMap __Gen_Hotfix_Delegate1265();
    /// <summary>
    /// Takes an object, an Int32, an ObjectType and a Vector3; the Vector3 is copied, so a handler
    /// changing it does not move the caller's position.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1266(System.Object p0, Int32 p1, ObjectType p2, UnityEngine.Vector3 p3);
    [HotfixDelegateAttribute]
    public delegate shopItem __Gen_Hotfix_Delegate1267(System.Object p0, System.Object p1);
    [HotfixDelegateAttribute]
    public delegate cfg_var_base __Gen_Hotfix_Delegate1268(System.Object p0, System.Object p1);
    /// <summary>
    /// Returns a List of ShopItmsInfo from two objects and a Boolean; 1270 drops the Boolean and
    /// 1271 returns a single ShopItmsInfo chosen by a UInt32.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<ShopItmsInfo> __Gen_Hotfix_Delegate1269(System.Object p0, System.Object p1, System.Boolean p2);
    /// <summary>
    /// Takes an object, a Vector2 and another object and returns a Boolean; Vector2 is a struct, so
    /// it arrives as a copy.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate System.Boolean __Gen_Hotfix_Delegate127(System.Object p0, UnityEngine.Vector2 p1, System.Object p2);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<ShopItmsInfo> __Gen_Hotfix_Delegate1270(System.Object p0, System.Object p1);
    [HotfixDelegateAttribute]
    public delegate ShopItmsInfo __Gen_Hotfix_Delegate1271(System.Object p0, UInt32 p1);
    [HotfixDelegateAttribute]
    public delegate msg_recharge_continuity __Gen_Hotfix_Delegate1272(System.Object p0, UInt32 p1);
    [HotfixDelegateAttribute]
    public delegate msg_recharge_info __Gen_Hotfix_Delegate1273(System.Object p0, UInt32 p1);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<msg_recharge_info> __Gen_Hotfix_Delegate1274(System.Object p0);
    [HotfixDelegateAttribute]
    public delegate RechargeShowInfo __Gen_Hotfix_Delegate1275(System.Object p0, System.Object p1);
    [HotfixDelegateAttribute]
    public delegate System.String __Gen_Hotfix_Delegate1276(System.Object p0, UInt32 p1, UInt32 p2, System.Object p3);
    [HotfixDelegateAttribute]
    public delegate msg_recharge_info __Gen_Hotfix_Delegate1277(System.Object p0);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1278(System.Object p0, Single p1, Single p2, Single p3);
    [HotfixDelegateAttribute]
    public delegate GuiModelBag __Gen_Hotfix_Delegate1279(System.Object p0);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate128(System.Object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2);
    [HotfixDelegateAttribute]
    public delegate CloakData __Gen_Hotfix_Delegate1280(System.Object p0, System.Object p1, System.Boolean p2);
    [HotfixDelegateAttribute]
    public delegate AllCloakData __Gen_Hotfix_Delegate1281(System.Object p0, Int32 p1);
    [HotfixDelegateAttribute]
    public delegate Int32 __Gen_Hotfix_Delegate1282(System.Object p0, Int32 p1, System.Boolean p2, System.Boolean p3);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Transform __Gen_Hotfix_Delegate1283(System.Object p0, UInt32 p1);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<CloakChildShop> __Gen_Hotfix_Delegate1284(System.Object p0, UInt32 p1);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<cfg_client_general_lvl> __Gen_Hotfix_Delegate1285(System.Object p0);
    /// <summary>
    /// Returns an IEnumerator from an object, an Int32 and a Boolean; no work inside an iterator
    /// handler starts until the enumerator is advanced.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate1286(System.Object p0, Int32 p1, System.Boolean p2);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1287(System.Object p0, Int32 p1, System.Boolean p2, System.Object p3, System.Object p4);
    /// <summary>
    /// 1288 and 1289 both return a String array from two objects and a number; they differ only in
    /// Int32 versus UInt32, so a value such as 4294967295 fits only the second.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate System.String[] __Gen_Hotfix_Delegate1288(System.Object p0, System.Object p1, Int32 p2);
    [HotfixDelegateAttribute]
    public delegate System.String[] __Gen_Hotfix_Delegate1289(System.Object p0, System.Object p1, UInt32 p2);
    /// <summary>
    /// Passes a Matrix4x4 by value after two Vector3 values, unlike 116, so changes a handler makes
    /// to the matrix stay local.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate129(System.Object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2, UnityEngine.Matrix4x4 p3);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1290(System.Object p0, System.Object p1, System.Object p2, System.Object p3, System.Object p4, System.Object p5, Int32 p6, Int32 p7, Int32 p8);
    [HotfixDelegateAttribute]
    public delegate System.Boolean __Gen_Hotfix_Delegate1291(System.Object p0, Int32 p1, Int32 p2, Int32 p3, Int32 p4);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1292(System.Object p0, System.Boolean p1, System.Object p2, Int32 p3);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<cfg_level_lvlmis> __Gen_Hotfix_Delegate1293(System.Object p0, Int32 p1, System.Object p2);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<SweepPrefab> __Gen_Hotfix_Delegate1294(System.Object p0, Int32 p1);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1295(System.Object p0, Int32 p1, System.Object p2, System.Object p3, System.Object p4, System.Object p5, System.Object p6, Int32 p7, System.Boolean p8);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<cfg_client_general_itm> __Gen_Hotfix_Delegate1296(System.Object p0);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<cfg_client_general_worldbossDrop_boss_item> __Gen_Hotfix_Delegate1297(System.Object p0, UInt32 p1);
    /// <summary>
    /// Takes an object, a CutsTutType and another object; 1300 keeps only the first two, and the
    /// two shapes cannot be swapped.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1298(System.Object p0, CutsTutType p1, System.Object p2);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate1299(System.Object p0, Int32 p1);
    [HotfixDelegateAttribute]
    public delegate Single __Gen_Hotfix_Delegate13();
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate130(System.Object p0, UnityEngine.Vector3 p1, Single p2);
    /// <summary>
    /// Takes an object and a CutsTutType and returns void, so the call reports nothing back except
    /// by changing objects it was given.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1300(System.Object p0, CutsTutType p1);
    /// <summary>
    /// Nine parameters mixing two Single values, an Int32, two Boolean flags and three objects;
    /// each position must match its type exactly for a method to bind here.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1301(System.Object p0, System.Object p1, Single p2, Int32 p3, System.Boolean p4, System.Object p5, System.Boolean p6, Single p7, System.Object p8);
    [HotfixDelegateAttribute]
    public delegate exit_control __Gen_Hotfix_Delegate1302();
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<cfg_client_general_awd_item> __Gen_Hotfix_Delegate1303(System.Object p0);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<EquipmentItem> __Gen_Hotfix_Delegate1304(System.Object p0, System.Boolean p1);
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<EquipmentItem> __Gen_Hotfix_Delegate1305(System.Object p0, Int32 p1);
    [HotfixDelegateAttribute]
    public delegate cfg_item_transfer_att_grp __Gen_Hotfix_Delegate1306(System.Object p0, UInt32 p1);
    /// <summary>
    /// Returns a Dictionary from String to Int32, built from two objects and an Int32; the caller
    /// receives a reference, so later changes by either side are seen by both.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.Dictionary<System.String, Int32> __Gen_Hotfix_Delegate1307(System.Object p0, System.Object p1, Int32 p2);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1308(System.Object p0, Int32 p1, System.Object p2, UInt32 p3);
    [HotfixDelegateAttribute]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate1309(System.Object p0, Int32 p1, System.Object p2, System.Object p3);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate131(System.Object p0, UnityEngine.Vector3 p1, Single p2, System.Boolean p3);
    /// <summary>
    /// Eight parameters with both Int32 and UInt32 values in fixed positions; swapping an Int32 and
    /// a UInt32 argument would not compile without a cast, which guards against some order
    /// mistakes.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1310(System.Object p0, Int32 p1, Int32 p2, Int32 p3, System.Object p4, UInt32 p5, UInt32 p6, Int32 p7);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1311(System.Object p0, System.Object p1, System.Object p2, System.Object p3, Int32 p4);
    [HotfixDelegateAttribute]
    public delegate prog_ex __Gen_Hotfix_Delegate1312(System.Object p0, System.Object p1, System.Boolean p2, Int32 p3);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1313(System.Object p0, Int32 p1, UnityEngine.Vector3 p2);
    [HotfixDelegateAttribute]
    public delegate loveTreeSkillInfo __Gen_Hotfix_Delegate1314(System.Object p0, System.Object p1, Int32 p2);
    /// <summary>
    /// Returns a Cross.Variant from two objects, an Int32 and a Boolean, one more parameter than
    /// 1221, which takes an Int64 instead.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate Cross.Variant __Gen_Hotfix_Delegate1315(System.Object p0, System.Object p1, Int32 p2, System.Boolean p3);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1316(System.Object p0, System.Object p1, Int32 p2, Int32 p3, System.Object p4);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1317(System.Object p0, System.Object p1, System.Object p2, System.Object p3, Int32 p4, System.Object p5, System.Object p6);
    [HotfixDelegateAttribute]
    public delegate msg_app_act __Gen_Hotfix_Delegate1318(System.Object p0, Int32 p1);
    /// <summary>
    /// Eight parameters: four objects, an Int32 and three more objects; 1317 matches it except for
    /// one fewer trailing object, so the two need separate delegate types.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate1319(System.Object p0, System.Object p1, System.Object p2, System.Object p3, Int32 p4, System.Object p5, System.Object p6, System.Object p7);

}
