using System;
using System.Reflection;

namespace FENRERA.Data
{
  internal static class Utilities 
  {
    /// <summary>
    /// Parses with the invariant culture and any number style, so "1,000" and "(5)" count as
    /// numeric; a null value throws.
    /// </summary>
    public static bool IsNumeric(Object value)
    {
      double result;
      return double.TryParse(value.ToString(),
                              System.Globalization.NumberStyles.Any,
                              System.Globalization.NumberFormatInfo.InvariantInfo,
                              out result);
    }

    /// <summary>
    /// Returns the property value or method result; Let and Set return null.
    /// </summary>
    public static object CallByName(object target, string methodName, CallType callType, params object[] args)
    {
      switch (callType)
      {
        case CallType.Get:
          // An unknown property name leaves the info null, so the call throws.
          PropertyInfo pInfo = target.GetType().GetProperty(methodName);
          return pInfo.GetValue(target, args);
        case CallType.Let:
        case CallType.Set:
          PropertyInfo spInfo = target.GetType().GetProperty(methodName);
          object[] theArgs = null;
          // For Let and Set, args[0] is the new value and any further args are indexer indices, so
          // {v, 2} sets this[2] = v. With one arg the indices stay null, as a plain property
          // needs.
          if (args.Length > 1)
          {
            theArgs = new object[args.Length - 1];
            Array.Copy(args, 1, theArgs, 0, theArgs.Length);
          }
          spInfo.SetValue(target, args[0], theArgs);
          return null;
        case CallType.Method:
          MethodInfo methodInfo = target.GetType().GetMethod(methodName);
          return methodInfo.Invoke(target, args);
        default:
          return null;
      }
    }

    /// <summary>
    /// Returns the true type behind a nullable type, or just
    /// the type itself if not nullable.
    /// </summary>
    /// <param name="propertyType">The type of the property.</param>
    /// <returns>The true type of the property</returns>
    public static System.Type GetPropertyType(System.Type propertyType)
    {
      System.Type newType = propertyType;

      // Nullable<int> yields int; any other type comes back unchanged.
      if (newType.IsGenericType &&
          newType.GetGenericTypeDefinition(
          ) == typeof(
              System.Nullable<>)) {
        return Nullable.GetUnderlyingType(newType);
      }
      return newType;
    }

    /// <summary>
    /// Get the Type of an object of a certain Type
    /// </summary>
    public static Type GetChildItemType(Type listType)
    {
      Type type = null;
      if (listType.IsArray)
      {
        type = listType.GetElementType();
      }
      else
      {
        // Strongly-typed collections show their member type as the indexer
        DefaultMemberAttribute indexer = (DefaultMemberAttribute)Attribute.GetCustomAttribute(listType, typeof(DefaultMemberAttribute));

        // if the indexer was found, find the return type of the indexer
        // which is what the collection contains by default
        if (indexer != null)
        {

          // When several members match the indexer name, the last one found wins. Null is returned
          // for a type that is neither an array nor indexed.
          foreach (PropertyInfo p in listType.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy))
          {
            if (p.Name == indexer.MemberName)
              type = GetPropertyType(p.PropertyType);
          }
        }
      }
      return type;
    }
  }
}
