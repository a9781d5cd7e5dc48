/*
 * Maps enum values to display text taken from their DescriptionAttribute, falling back to the
 * field name, and maps such text back to a value. Results are cached per enum type in a static
 * dictionary filled on demand. ToDescription builds the type's table on a miss and retries itself.
 * ToEnumValue triggers that build through ToDescription before searching.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Cyvafen.Dominio.Utils
{
    public static class EnumToString
    {
        /// <summary>
        /// The outer key is the enum type and the inner key the boxed enum value; the shown code
        /// only adds entries.
        /// </summary>
        private static Dictionary<Type, Dictionary<object, string>> descriptions = new Dictionary<Type, Dictionary<object, string>>();

        /// <summary>
        /// Returns the description of an Enum value
        /// </summary>
        /// <typeparam name="T">The type of the Enum</typeparam>
        /// <param name="val">The value of the enum</param>
        /// <returns>The Description or ToString value of the enum</returns>
        public static string ToDescription<T>(this T val, int count = 0) where T : struct, IConvertible
        {
            // Bounds the retry: the first call uses count 0, builds the table and retries with 1;
            // if the value is still missing, it builds again and retries with 2, which throws here
            // and is caught by the previous frame, returning val.ToString().
            if (count > 1)
            {
                throw new Exception("Enum não encontrado");
            }

            Type type = typeof(T);

            if (!type.IsEnum)
            {
                throw new InvalidOperationException();
            }

            // tipoEnum stays null for an uncached type, which tells MontarDicionario to create and
            // register a new table.
            if (descriptions.TryGetValue(type, out Dictionary<object, string> tipoEnum))
            {
                if (tipoEnum.TryGetValue(val, out string description))
                {
                    return description;
                }
            }

            try
            {
                MontarDicionario(type, tipoEnum);
                return ToDescription(val, ++count);
            }
            catch
            {
                return val.ToString();
            }
        }

        private static void MontarDicionario(Type tipo, Dictionary<object, string> dictionary)
        {
            FieldInfo[] fields = tipo.GetFields();

            if (dictionary == null)
            {
                dictionary = new Dictionary<object, string>();

                foreach (FieldInfo field in fields)
                {
                    if (field.IsStatic)
                    {
                        DescriptionAttribute[] attributes = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
                        // Uses the first Description attribute when one exists, otherwise the
                        // field name, keyed by the enum value read from the static field.
                        dictionary.Add(field.GetValue(fields), attributes != null && attributes.Length > 0 ? attributes[0].Description : field.Name);
                    }
                }

                descriptions.Add(tipo, dictionary);
            }
            else
            {
                foreach (FieldInfo field in fields)
                {
                    if (field.IsStatic)
                    {
                        object val = field.GetValue(fields);

                        // Only values not yet present are added, so rebuilding a cached table
                        // leaves existing entries as they are.
                        if (val != null && !dictionary.ContainsKey(val))
                        {
                            DescriptionAttribute[] attributes = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
                            descriptions[tipo].Add(val, attributes != null && attributes.Length > 0 ? attributes[0].Description : field.Name);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the value of an Enum of a Description string
        /// </summary>
        /// <typeparam name="T">The type of the enum</typeparam>
        /// <param name="enumerationDescription">The description of the enum value</param>
        /// <returns>The index 0 of an enum if not found to prevent errors</returns>
        public static T ToEnumValue<T>(this string enumerationDescription) where T : struct, IConvertible
        {
            Type type = typeof(T);

            if (!type.IsEnum)
            {
                throw new ArgumentException("ToEnumValue<T>(): Must be of enum type", nameof(T));
            }

            if (descriptions.TryGetValue(type, out Dictionary<object, string> tipoEnum))
            {
                foreach (KeyValuePair<object, string> description in tipoEnum)
                {
                    // Compares upper-cased text on both sides, so matching ignores case, and the
                    // first matching entry in enumeration order wins.
                    if (description.Value.ToUpper() == enumerationDescription.ToUpper())
                    {
                        return (T)description.Key;
                    }
                }

                // A miss returns the first value from GetEnumValues instead of throwing, so
                // callers cannot tell a miss from a genuine match on that value.
                return (T)typeof(T).GetEnumValues().GetValue(0);
            }

            // The type is not cached yet; describing any one value builds the whole table, so a
            // single iteration is enough before the lookup is repeated.
            foreach (object val in typeof(T).GetEnumValues())
            {
                ToDescription((T)val);
                break;
            }

            return ToEnumValue<T>(enumerationDescription);
        }
    }
}
