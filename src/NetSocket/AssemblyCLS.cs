/*
 * Gathers identifier names from every type in the assembly that defines a given class, returning
 * them as one flat list. A type passes either by namespace text or, when that text is empty, by
 * its direct base type. For each type that passes, it adds the class name, then public declared
 * method names, then field names from enums, the six id-definition classes and
 * MessagePortal-marked classes. Method and field names are added only if the list lacks them.
 */
using System.Collections.Generic;
using System.Reflection;
using NetSocket.Request;

namespace NetSocket
{
    public class AssemblyCLS
    {
        public static List<string> GetAssemblyList(System.Type cls, string namespacestring, System.Type basetype,
            bool ignoreClass)
        {
            List<string> mList = new List<string>();

            System.Type[] types = cls.Assembly.GetTypes();
            foreach (System.Type type in types)
            {
                // The namespace is lowercased before the search and the filter is not, so
                // "netsocket" matches a type in NetSocket.Request.
                if (namespacestring != string.Empty)
                {
                    if (type.Namespace == null || type.Namespace.ToLower().IndexOf(namespacestring) == -1)
                        continue;
                }
                else
                {
                    // Only the immediate base type is compared, so a grandchild of basetype is
                    // skipped; a null basetype lets every type through.
                    if (basetype != null && type.BaseType != basetype)
                        continue;
                }

                string clsname = type.Name.ToString();
                // The class name is added without the duplicate check used for members.
                if (!ignoreClass)
                    mList.Add(clsname);

                // DeclaredOnly leaves out inherited members, so the object methods excluded below
                // appear only when the type declares its own override.
                MethodInfo[] methodInfos = type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public |
                                               BindingFlags.DeclaredOnly);
                foreach (var methodInfo in methodInfos)
                {
                    if (methodInfo.IsConstructor || methodInfo.IsFamilyAndAssembly)
                        continue;

                    if (methodInfo.Name == "ToString" || methodInfo.Name == "Equals" || methodInfo.Name == "GetHashCode" ||
                        methodInfo.Name == "GetType")
                        continue;

                    // Overloads share a name, so each method name enters the list once.
                    if (!mList.Contains(methodInfo.Name.ToString()))
                        mList.Add(methodInfo.Name.ToString());
                }

                MemberInfo[] minfos = type.GetMembers(BindingFlags.Instance | BindingFlags.Public | BindingFlags.Static |
                                                      BindingFlags.DeclaredOnly);
                foreach (MemberInfo minfo in minfos)
                {
                    // value__ is the compiler-generated backing field of an enum, not one of its
                    // named values. Fields of any other class are never listed.
                    if (minfo.MemberType == MemberTypes.Field && minfo.Name != "value__")
                    {
                        if (minfo.DeclaringType.IsEnum)
                        {
                            if (!mList.Contains(minfo.Name.ToString()))
                                mList.Add(minfo.Name.ToString());
                        }
                        else if (typeof(send_type_id_define) == type || typeof(send_full_type_id_define) == type ||
                                 typeof(send_rpc_id_define) == type || typeof(rec_full_type_id_defien) == type ||
                                 typeof(rec_type_id_defien) == type || typeof(rec_rpc_id_defien) == type)
                        {
                            if (!mList.Contains(minfo.Name.ToString()))
                                mList.Add(minfo.Name.ToString());
                        }
                        else if (System.Attribute.IsDefined(type, typeof(MessagePortalAttribute)))
                        {
                            if (!mList.Contains(minfo.Name.ToString()))
                                mList.Add(minfo.Name.ToString());
                        }
                    }
                }
            }

            return mList;
        }
    }
}
