/*
 * Lists a type's fields through reflection: GetConstString returns the values of its public static
 * constants as strings, and GetFieldName returns the names of its public fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Language.BaiduApiBLL;

namespace Language
{
    /// <summary>
    /// 通用辅助类
    /// </summary>
    public class CommonHelper
    {
        /// <summary>
        /// 获取常量参数
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static List<string> GetConstString<T>() where T : class
        {
            Type type = typeof(T);
            FieldInfo[] fields = type.GetFields(BindingFlags.Public | BindingFlags.Static);
            List<string> constList = new List<string>();
            foreach (FieldInfo fi in fields)
            {
                // IsLiteral together with !IsInitOnly keeps const fields only; static readonly
                // fields are init-only and are skipped.
                if (fi.IsLiteral && !fi.IsInitOnly)
                {
                    constList.Add(fi.GetValue(null).ToString());
                }
            }
            return constList;
        }

        /// <summary>
        /// 获取字段名称
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static List<string> GetFieldName<T>() where T : class
        {
            Type type = typeof(T);
            // GetMembers() returns only public members, and the filter keeps fields, so
            // properties, auto-properties included, are not listed, while public const and static
            // fields are.
            List<MemberInfo> memList = type.GetMembers().ToList();
            memList = memList.Where(u => u.MemberType == MemberTypes.Field).ToList();
            List<string> memNameList = new List<string>();
            foreach (MemberInfo mem in memList)
            {
                memNameList.Add(mem.Name);
            }

            return memNameList;
        }
    }
}
